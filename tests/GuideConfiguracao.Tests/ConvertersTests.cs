using System.Collections.ObjectModel;
using System.Globalization;
using Avalonia;
using Avalonia.Data.Converters;
using Avalonia.Headless.XUnit;
using Avalonia.Media;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace GuideConfiguracao.Tests;

public class ConvertersTests
{
    /// <summary>
    /// Passing the invariant culture keeps the decimal point a dot, whatever the machine's locale.
    /// </summary>
    private static object? Converter(IValueConverter conversor, object? valor) =>
        conversor.Convert(valor, typeof(object), null, CultureInfo.InvariantCulture);

    /// <summary>
    /// The cast throws if the converter returns a brush that is not a solid colour, and that fails
    /// the test.
    /// </summary>
    private static Color Cor(string prioridade) =>
        ((ISolidColorBrush)Converter(ConvertersGuia.PrioridadeToBackgroundConverter, prioridade)!).Color;

    [AvaloniaFact]
    public void ConvertersGuiaAndItemMarginConverterOnRealValues()
    {
        // 3725 s is 1 h 2 min 5 s, shown as hours:minutes "01:02" with the seconds dropped. A null
        // value gives "00:00".
        Assert.Equal("01:02", Converter(ConvertersGuia.SecondToHourToStringConverter, new Second(3725)));
        Assert.Equal("00:00", Converter(ConvertersGuia.SecondToHourToStringConverter, null));
        // Areas are rounded to two decimals, so 12.346 becomes 12.35.
        Assert.Equal("12.35 ha", Converter(ConvertersGuia.HectareToStringConverter, new Hectare(12.346)));
        // Distances also round to two decimals (3.456 becomes 3.46) and use "Km" with a capital K,
        // not the unit's own ToString.
        Assert.Equal("3.46 Km", Converter(ConvertersGuia.KilometerToStringConverter, new Kilometre(3.456)));
        // Speed keeps one decimal, so 18.26 becomes 18.3 "Km/h".
        Assert.Equal("18.3 Km/h", Converter(ConvertersGuia.StatusControladorToVelocidadeConverter,
            new StatusControlador { Velocidade = new KilometrePerHour(18.26f) }));
        // A missing status gives Metre.Zero, not null.
        Assert.Equal(Metre.Zero, Converter(ConvertersGuia.StatusControladorToAltitudeConverter, null));

        Assert.Equal(Color.Parse("#FF575D"), Cor(PrioridadesAlarmes.AltaPrioridade));
        Assert.Equal(Color.Parse("#FFEDB2"), Cor(PrioridadesAlarmes.MediaPrioridade));
        Assert.Equal(Color.Parse("#76FD9E"), Cor(PrioridadesAlarmes.BaixaPrioridade));
        // A priority that is not one of the three known ones gets a transparent background.
        Assert.Equal(Brushes.Transparent, Converter(ConvertersGuia.PrioridadeToBackgroundConverter, "Outra"));
        // High priority uses white text on red, and low priority uses black text on green.
        Assert.Equal(Brushes.White, Converter(ConvertersGuia.PrioridadeToForegroundConverter, PrioridadesAlarmes.AltaPrioridade));
        Assert.Equal(Brushes.Black, Converter(ConvertersGuia.PrioridadeToForegroundConverter, PrioridadesAlarmes.BaixaPrioridade));

        // ItemMarginConverter takes the item and its collection, so the margin depends on where
        // the item sits in the list.
        var secoes = new ObservableCollection<ConfiguracaoSecao> { new(), new(), new() };
        var margem = new ItemMarginConverter();
        // The first of three sections gets 8 on the left and right.
        Assert.Equal(new Thickness(8, 0, 8, 0), margem.Convert([secoes[0], secoes], typeof(Thickness), null, CultureInfo.InvariantCulture));
        // The last section gets no margin.
        Assert.Equal(new Thickness(0), margem.Convert([secoes[2], secoes], typeof(Thickness), null, CultureInfo.InvariantCulture));
    }
}
