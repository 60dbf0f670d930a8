using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.MeuAplicativo;

public partial class ModeloApresentacaoConfiguracaoInformacaoAplicacao : ModeloApresentacaoVeiculoGuia
{
    /// <summary>A soma das larguras das seções, que a tela calcula ao abrir.</summary>
    [ObservableProperty] private string? larguraDaAplicacao;
}
