/*
 * Drives the GPS configuration screens in a headless Avalonia window the way a user would, by
 * tapping buttons and typing on their on-screen keyboard. It checks what the screens read from the
 * shared vehicle model behind Telas.Modelo, and what they write back to it. Each test first puts
 * its values into that shared model, then opens a screen from a new container and checks the
 * controls. The last test drives the antenna offset presentation model directly, without a screen.
 * Because the model is shared, each test sets the values it relies on before opening anything.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Cards;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Keyboards;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Gps;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.PlaneAngle;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.PlaneAngle;
using static Solribex.Maquina.Embarcado.Componentes.Mensagens.ModuloBasico.SensoresPosicao.Dados.StatusSensorPosicao;

namespace GuideConfiguracao.Tests;

public class GpsTests
{
    /// <summary>
    /// Taps each key label in turn on the screen's single KeyboardSimple. Achar uses Single, so a
    /// label that matches no button, or more than one, fails the test.
    /// </summary>
    private static void Digitar(Control tela, params string[] teclas)
    {
        var teclado = Telas.Achar<KeyboardSimple>(tela);
        foreach (var tecla in teclas)
        {
            Telas.Tocar(Telas.Achar<Button>(teclado, botao => (string?)botao.Content == tecla));
        }
    }

    /// <summary>
    /// Reads the visibility of a named Image. A name that is not found throws instead of returning
    /// false.
    /// </summary>
    private static bool Visivel(Control tela, string nome) => tela.FindControl<Image>(nome)!.IsVisible;

    [AvaloniaFact]
    public void GpsSettingsShowTheControllersChoicesAndSaveTheNewOnes()
    {
        var controlador = new Controlador();
        controlador.ConfiguracaoControlador.TipoAntena = "Externa";
        controlador.ConfiguracaoControlador.PortaSerial = "/dev/ttyGUIA";
        controlador.ConfiguracaoControlador.Baudrate = 9600;
        Telas.Modelo.Controlador = controlador;

        var tela = Telas.Abrir<ApresentacaoConfiguracaoConfiguracoesGps>();
        // The three VComboBoxes come in logical-tree order: antenna type, serial port, baud rate.
        var listas = tela.GetLogicalDescendants().OfType<VComboBox>().ToArray();
        Assert.Equal(["Externa", "/dev/ttyGUIA", 9600], listas.Select(lista => lista.SelectedItem));
        Assert.Contains("/dev/ttyGUIA", listas[1].Items);

        listas[0].SelectedItem = "Interna";
        listas[2].SelectedItem = 115200;
        var salvar = tela.FindControl<Button>("SaveButton")!;
        // Save is enabled once a choice differs from the stored one, and after the tap it is
        // disabled again.
        Assert.True(salvar.IsEnabled);
        Telas.Tocar(salvar);

        Assert.False(salvar.IsEnabled);
        Assert.Equal(("Interna", "/dev/ttyGUIA", 115200),
            (controlador.ConfiguracaoControlador.TipoAntena, controlador.ConfiguracaoControlador.PortaSerial, controlador.ConfiguracaoControlador.Baudrate));
        // A second screen built from a new container must show the saved values, so they live in
        // the controller model and not in the first screen.
        var denovo = Telas.Abrir<ApresentacaoConfiguracaoConfiguracoesGps>();
        Assert.Equal(["Interna", "/dev/ttyGUIA", 115200], denovo.GetLogicalDescendants().OfType<VComboBox>().Select(lista => lista.SelectedItem));
    }

    [AvaloniaFact]
    public void AntennaOffsetOpensOnTheSavedSideAndSavesTheTypedOneInMetres()
    {
        // 0.125 m is positive, so the screen opens on the trator3 side with the label showing it
        // times 100, as 12.5.
        Telas.Modelo.Parametros.DeslocamentoAntenaX = new Metre(0.125);
        var tela = Telas.Abrir<ApresentacaoConfiguracaoDeslocamentoAntenaGps>();
        (TelasConfiguracaoVeiculoGuia, Metre?)? pedida = null;
        // The navigation callback records the offset at the moment the screen asks to leave. This
        // shows the value is already saved before the next screen is requested.
        tela.ShowTelaConfiguracaoAction = destino => pedida = (destino, Telas.Modelo.Parametros.DeslocamentoAntenaX);

        Assert.True(Visivel(tela, "trator3"));
        Assert.Equal("12.5", tela.ModeloApresentacao.TextoLabelDireita);
        Assert.True(Telas.Achar<KeyboardSimple>(tela).IsEnabled);

        // The second CustomButton switches to the other side. The number is then typed with a
        // comma as the decimal separator.
        Telas.Tocar(tela.GetLogicalDescendants().OfType<CustomButton>().ElementAt(1));
        Assert.True(Visivel(tela, "trator2"));
        Assert.False(Visivel(tela, "trator3"));
        Digitar(tela, "3", ",", "5");
        Assert.Equal("3,5", Telas.Achar<TextBlock>(tela, texto => texto.Parent?.Name == "Label1").Text);

        Telas.Tocar(tela.FindControl<Button>("SaveButton")!);
        // 3,5 is read as 3.5, divided by 100 to give 0.035 m, and negated for this side, giving
        // -0.035.
        Assert.Equal((TelasConfiguracaoVeiculoGuia.Nenhum, new Metre(-0.035)), pedida);
    }

    [AvaloniaFact]
    public void ImplementOffsetOpensOnTheSavedSideAndSavesTheTypedOne()
    {
        // A negative Y opens on the lower image and shows the absolute value, with no scaling.
        Telas.Modelo.Parametros.DeslocamentoDeImplementoY = -1.5;
        var tela = Telas.Abrir<ApresentacaoConfiguracaoDeslocamentoImplementoGpsOld>();

        Assert.True(Visivel(tela, "imageBaixo"));
        Assert.Equal("1.5", tela.ModeloApresentacao.TexoLabelBaixo);
        Assert.Equal("1.5", tela.FindControl<TextBlock>("DeslocamentoTextBlock")!.Text);

        Telas.Tocar(tela.FindControl<CustomButton>("Toggle2")!);
        Assert.True(Visivel(tela, "imageCima"));
        Digitar(tela, "2", ",", "2", "5");
        Telas.Tocar(tela.FindControl<Button>("SaveButton")!);

        // On the upper side, 2,25 is saved as a positive 2.25, with no factor of 100.
        Assert.Equal(2.25, Telas.Modelo.Parametros.DeslocamentoDeImplementoY);
    }

    [AvaloniaFact]
    public void GpsInformationShowsAndFollowsTheControllersStatus()
    {
        var controlador = new Controlador
        {
            StatusControlador = new StatusControlador
            {
                Velocidade = new KilometrePerHour(12.34f),
                Horario = new DateTime(2026, 3, 7, 10, 41, 5),
                Altitude = new Metre(512.5),
                Qualidade = QualidadeSensorPosicao.RtkFixo,
                NumSatelites = 14,
                Posicao = new Posicao(new LatitudeArcMeasurement(new ArcDegree(-22.25)), new LongitudeArcMeasurement(new ArcDegree(-47.5)))
            }
        };
        Telas.Modelo.Controlador = controlador;
        Telas.Modelo.Sensores.Heading = 87.456;
        var tela = Telas.Abrir<ApresentacaoConfiguracaoInformacoesGps>();
        // Reads the content of the single card with the given title.
        string? Cartao(string titulo) => Telas.Achar<TextBlockCard>(tela, cartao => cartao.TitleCard == titulo).ContentCard?.ToString();

        // Speed is rounded to one decimal (12.34 → 12.3) and heading to two (87.456 → 87.46). The
        // date reads day/month/year, and the quality shows its enum name.
        Assert.Equal(["07/03/2026", "12.3 Km/h", "10:41:05", "87.46°", "-22.25°", "-47.5°", "512.5 m", "RtkFixo", "14"],
            tela.GetLogicalDescendants().OfType<TextBlockCard>().Select(cartao => cartao.ContentCard?.ToString()));

        // Replacing the status object and the heading updates the open screen without reopening
        // it. 7.26 rounds to 7.3, and a heading of 3 shows as 3.00°.
        controlador.StatusControlador = new StatusControlador { Velocidade = new KilometrePerHour(7.26f), NumSatelites = 9 };
        Telas.Modelo.Sensores.Heading = 3;
        Assert.Equal(("7.3 Km/h", "9", "3.00°"), (Cartao("Velocidade"), Cartao("Satelites"), Cartao("Rumo")));
    }

    [AvaloniaFact]
    public void OffsetRulesSignsCentreAndEmptyValue()
    {
        // Built directly, the model works on the shared parameters with no screen at all.
        var modelo = new ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps();
        var parametros = modelo.ModeloAplicacaoControladorVeiculoGuia.Parametros;

        // On the right side, a typed 10 saves +0.1 m, because the text is divided by 100.
        modelo.ComandoTrocaDireita.Execute(null);
        modelo.TextoKeyboard = "10";
        modelo.TaskSalvar().Wait();
        Assert.Equal(new Metre(0.1), parametros.DeslocamentoAntenaX);

        // Switching side clears the text and disables save. Saving anyway leaves 0.1 in place, so
        // an empty value is not written.
        modelo.ComandoTrocaEsquerda.Execute(null);
        Assert.Equal((true, true, false, ""), (modelo.CheckButtonEsquerda, modelo.TecladoNum, modelo.IsSaveButtonEnabled, modelo.TextoKeyboard));
        modelo.TaskSalvar().Wait();
        Assert.Equal(new Metre(0.1), parametros.DeslocamentoAntenaX);

        // The centre position needs no number: the keyboard is off, save is on, and saving writes
        // 0 m.
        modelo.ComandoTrocaCentro.Execute(null);
        Assert.Equal((true, false, false, true), (modelo.CheckButtonCentro, modelo.CheckButtonEsquerda, modelo.TecladoNum, modelo.IsSaveButtonEnabled));
        modelo.TaskSalvar().Wait();
        Assert.Equal(new Metre(0), parametros.DeslocamentoAntenaX);
    }
}
