using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

/// <summary>Tela registrada pelo container; o seu conteúdo não faz parte deste módulo.</summary>
public class ApresentacaoConfiguracaoVeiculoVeiculo : UserControl
{
}
