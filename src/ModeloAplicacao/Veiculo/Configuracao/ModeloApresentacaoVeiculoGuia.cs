using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao;

/// <summary>Base dos modelos de apresentação: todos leem o mesmo modelo de aplicação.</summary>
public abstract class ModeloApresentacaoVeiculoGuia : ObservableObject
{
    public ModeloAplicacaoControladorVeiculo ModeloAplicacaoControladorVeiculoGuia { get; } = ModeloAplicacaoControladorVeiculo.Instancia;
}
