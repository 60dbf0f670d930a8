/*
 * Checks the other configuration screens (application information, language, report, indicators,
 * logo and the tab control). Each test fills the shared vehicle model, opens the screen headlessly
 * and reads back the texts of its cards and text blocks in logical-tree order. The helpers collect
 * those texts and set the three time indicators in seconds. The language test changes the
 * process-wide UI culture and restores it in a finally block, because later tests expect the
 * neutral texts and invariant numbers set up by the Telas host.
 */
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Interactivity;
using Avalonia.LogicalTree;
using Avalonia.Media.Imaging;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Cards;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.Assets;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.StyledControls;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Gps;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.MeuAplicativo;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.Dados;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Trabalhos;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace GuideConfiguracao.Tests;

public class TelasTests
{
    /// <summary>
    /// Gives each card's content as text, in logical order. A card with no content yields null,
    /// which the test without a controller relies on.
    /// </summary>
    private static string?[] Cartoes(Control tela) =>
        tela.GetLogicalDescendants().OfType<TextBlockCard>().Select(cartao => cartao.ContentCard?.ToString()).ToArray();

    private static IEnumerable<string?> Textos(Control tela) => tela.GetLogicalDescendants().OfType<TextBlock>().Select(texto => texto.Text);

    /// <summary>
    /// Sets worked, transit and stopped time in seconds on the shared indicators. The report's
    /// percentages come from their sum.
    /// </summary>
    private static void Tempos(double trabalhando, double translado, double parado)
    {
        var indicadores = Telas.Modelo.Indicadores;
        (indicadores.TempoTrabalhando, indicadores.TempoTranslado, indicadores.TempoParado) = (new Second(trabalhando), new Second(translado), new Second(parado));
    }

    [AvaloniaFact]
    public void ApplicationInformationShowsSectionsWidthAndWork()
    {
        var controlador = new Controlador();
        // Three sections of 2.5, 2.5 and 3.25 m give a count of 3 and a total width of 8.25 on the
        // cards.
        foreach (var largura in new[] { 2.5, 2.5, 3.25 })
        {
            controlador.ConfiguracaoControlador.SessaoDeTrabalho.Secoes.Add(new ConfiguracaoSecao { Largura = new Metre(largura) });
        }

        Telas.Modelo.Controlador = controlador;
        Telas.Modelo.TrabalhoSelecionado = new Trabalho { Nome = "Soja 2026" };

        Assert.Equal(["Guia", "3", "Veiculo Guia", "8.25", "Soja 2026"], Cartoes(Telas.Abrir<ApresentacaoConfiguracaoInformacaoAplicacao>()));
    }

    [AvaloniaFact]
    public void ApplicationInformationWithoutControllerOrSections()
    {
        // With no controller, the count and width cards have no content (null). With a controller
        // but no sections, both read 0.
        Telas.Modelo.Controlador = null;
        var cartoes = Cartoes(Telas.Abrir<ApresentacaoConfiguracaoInformacaoAplicacao>());
        Assert.Equal((null, null), (cartoes[1], cartoes[3]));

        Telas.Modelo.Controlador = new Controlador();
        cartoes = Cartoes(Telas.Abrir<ApresentacaoConfiguracaoInformacaoAplicacao>());
        Assert.Equal(("0", "0"), (cartoes[1], cartoes[3]));
    }

    [AvaloniaFact]
    public void LanguageChosenAndSavedIsInForceForTheScreensOpenedAfterwards()
    {
        // One container serves both the language and GPS screens, so the saved language must reach
        // screens opened later from that same container.
        var container = new ApresentacaoConfiguracaoGuiaContainerBuilder().Build();
        var tela = (ApresentacaoConfiguracaoInformacaoIdioma)Telas.Abrir(typeof(ApresentacaoConfiguracaoInformacaoIdioma), container);
        var lista = Telas.Achar<VComboBox>(tela);
        var salvar = tela.FindControl<Button>("SaveButton")!;
        try
        {
            Assert.Equal(["Português", "Inglês", "Espanhol"], lista.Items);
            Assert.Equal("Português", lista.SelectedItem);

            lista.SelectedItem = "Inglês";
            Telas.Tocar(salvar);
            // After saving, the button is disabled again. A new, different choice enables it once
            // more.
            Assert.False(salvar.IsEnabled);
            Assert.Equal("en", ResourcesIdiomas.Culture.Name);
            Assert.Equal("en", CultureInfo.CurrentUICulture.Name);
            lista.SelectedItem = "Espanhol";
            Assert.True(salvar.IsEnabled);

            // Opened after the save, the GPS screen's button label is already in English.
            var gps = Telas.Abrir(typeof(ApresentacaoConfiguracaoConfiguracoesGps), container);
            Assert.Equal("Save", Telas.Achar<Label>(gps).Content);
            // A screen from a new container also starts in English, lists the language names in
            // English and selects the saved one.
            var outra = Telas.Achar<VComboBox>(Telas.Abrir<ApresentacaoConfiguracaoInformacaoIdioma>());
            Assert.Equal(["Portuguese", "English", "Spanish"], outra.Items);
            Assert.Equal("English", outra.SelectedItem);
        }
        finally
        {
            // Restores the neutral resources and the invariant cultures, including the default for
            // new threads. This way the following tests see Portuguese texts even when an assert
            // above fails.
            ResourcesIdiomas.Culture = null;
            CultureInfo.CurrentUICulture = CultureInfo.DefaultThreadCurrentUICulture = CultureInfo.InvariantCulture;
        }
    }

    [AvaloniaFact]
    public void ReportShowsTheIndicatorsAndOpensTheNavigation()
    {
        // The three times add up to 5000 s. Worked time, 3725 s, shows as 01:02 in hours:minutes
        // (the extra 5 s dropped), and 3725/5000 = 74.5% shows as 75%. Transit time, 1000 s, shows
        // as 00:16. Stopped time, 275 s, shows as 00:04, and 5.5% shows as 6%.
        Tempos(3725, 1000, 275);
        var indicadores = Telas.Modelo.Indicadores;
        (indicadores.AreaContorno, indicadores.AreaTrabalhada) = (new Hectare(20.5), new Hectare(12.346));
        (indicadores.DistanciaAplicada, indicadores.DistanciaPercorrida) = (new Kilometre(3.456), new Kilometre(10));
        indicadores.VelocidadeMaxima = new StatusControlador { Velocidade = new KilometrePerHour(18.26f) };
        indicadores.VelocidadeMedia = new StatusControlador { Velocidade = new KilometrePerHour(9.5f) };
        var tela = Telas.Abrir<ApresentacaoConfiguracaoRelatorio>();
        TelasVeiculoGuia? pedida = null;
        tela.ShowScreenAction += destino => pedida = destino;

        // Only texts that start with a digit are values, so the filter drops the captions. Areas
        // and distances keep two decimals (12.346 → 12.35 ha, 3.456 → 3.46 Km) and drop trailing
        // zeros (10 Km). Speeds keep one decimal (18.26 → 18.3).
        Assert.Equal(["01:02", "75%", "00:16", "00:04", "6%", "20.5 ha", "12.35 ha", "3.46 Km", "10 Km", "18.3 Km/h", "9.5 Km/h"],
            Textos(tela).Where(texto => texto is not null && char.IsDigit(texto[0])));
        // The navigation button raises ShowScreenAction with the 2D map screen.
        Telas.Tocar(tela.FindControl<VButton>("navegacaoButton")!);
        Assert.Equal(TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa2D, pedida);
    }

    [AvaloniaFact]
    public void ReportPercentagesAreWholeAndZeroWithoutTime()
    {
        var modelo = new ModeloApresentacaoConfiguracaoRelatorio();
        Tempos(1, 1, 1);
        // Equal thirds give 33% each, as whole numbers, and a zero total gives 0% for both.
        Assert.Equal(("33%", "33%"), (modelo.TrabalhadoPorcentagem, modelo.ParadoPorcentagem));

        Tempos(0, 0, 0);
        Assert.Equal(("0%", "0%"), (modelo.TrabalhadoPorcentagem, modelo.ParadoPorcentagem));
    }

    [AvaloniaFact]
    public void IndicatorsShowTheWorkedTime()
    {
        Tempos(3725, 0, 0);
        // The indicators screen shows the worked time as plain seconds.
        Assert.Contains("3725 s", Textos(Telas.Abrir<ApresentacaoConfiguracaoIndicadores>()));
    }

    [AvaloniaFact]
    public void LogoShowsItsImage()
    {
        // The window is never shown, yet the logo's Image already has a Bitmap as its source.
        var logo = Telas.Achar<Image>(new Window { Content = new ApresentacaoConfiguracaoLogoSolribex() });
        Assert.IsAssignableFrom<Bitmap>(logo.Source);
    }

    [AvaloniaFact]
    public void SolribexTabControlShowsItsHeadersAndTheSelectedTabsContent()
    {
        var abas = new SolribexTabControl();
        abas.Items.Add(new SolribexTabItem { Header = "GPS", Content = new TextBlock { Text = "Antena" } });
        abas.Items.Add(new SolribexTabItem { Header = "Idioma", Content = new TextBlock { Text = "Português" } });
        Telas.Mostrar(abas);
        // Only text blocks that are effectively visible and have a laid-out width are counted.
        // This leaves out tab content that is not on screen.
        string[] Mostrados() => abas.GetVisualDescendants().OfType<TextBlock>().Where(texto => texto.IsEffectivelyVisible && texto.Bounds.Width > 0).Select(texto => texto.Text ?? "").ToArray();

        Assert.Equal(["GPS", "Idioma", "Antena"], Mostrados());
        abas.SelectedIndex = 1;
        // After the selection changes, the dispatcher jobs must run before the new tab's content
        // is laid out and counted.
        Dispatcher.UIThread.RunJobs();
        Assert.Equal(["GPS", "Idioma", "Português"], Mostrados());
    }
}
