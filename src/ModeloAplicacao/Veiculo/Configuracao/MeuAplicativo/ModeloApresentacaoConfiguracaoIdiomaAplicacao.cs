using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.Assets;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.MeuAplicativo;

/// <summary>O idioma das telas: português, inglês ou espanhol.</summary>
public partial class ModeloApresentacaoConfiguracaoIdiomaAplicacao : ModeloApresentacaoVeiculoGuia
{
    private static readonly string[] Culturas = ["pt", "en", "es"];

    [ObservableProperty] private string[] listaIdiomas = [];
    [ObservableProperty] private string? idiomaSelecionado;

    public ModeloApresentacaoConfiguracaoIdiomaAplicacao() => ComandoSalvar = new RelayCommand(Salvar);

    public IRelayCommand ComandoSalvar { get; }

    /// <summary>Os idiomas, e o que está em vigor escolhido (português se nenhum deles).</summary>
    public Task InicializarValores()
    {
        ListaIdiomas = [ResourcesIdiomas.Portugues, ResourcesIdiomas.Ingles, ResourcesIdiomas.Espanhol];
        var emVigor = Array.IndexOf(Culturas, (ResourcesIdiomas.Culture ?? CultureInfo.CurrentUICulture).TwoLetterISOLanguageName);
        IdiomaSelecionado = ListaIdiomas[Math.Max(emVigor, 0)];
        return Task.CompletedTask;
    }

    /// <summary>Põe o idioma escolhido em vigor para ResourcesIdiomas e para a interface.</summary>
    private void Salvar()
    {
        var indice = Array.IndexOf(ListaIdiomas, IdiomaSelecionado);
        if (indice < 0)
        {
            return;
        }

        var cultura = CultureInfo.GetCultureInfo(Culturas[indice]);
        ResourcesIdiomas.Culture = CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = cultura;
    }
}
