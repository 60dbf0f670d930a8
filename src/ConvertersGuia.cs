/*
 * Avalonia value converters for a guidance-configuration screen. Static FuncValueConverter
 * properties turn alarm-priority strings into brushes, and unit quantities (percent, hectare,
 * kilometre, speed, seconds, degrees, metres) into rounded numbers or strings. Several converters
 * read a StatusControlador snapshot to show speed, date, time, PDOP, altitude, fix quality,
 * satellite count and latitude/longitude. Each converter is built once in a property initializer
 * and holds no state. Most map null input to a zero, empty or transparent default. A separate
 * multi-value converter picks item margins by position in a collection.
 */
using System.Collections.ObjectModel;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data.Converters;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.Assets;
using Solribex.Maquina.Controladores.ModeloAplicacao;
using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.PlaneAngle;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.Dimensions.Time;
using Solribex.Mathematics.Model.PlaneAngle;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao;

// ReSharper disable once InconsistentNaming
public static class ConvertersGuia
{
    /// <summary>
    /// Switch arms need constant patterns, so the PrioridadesAlarmes members used here must be
    /// const strings. Null or any unmatched string gives a transparent background.
    /// </summary>
    public static FuncValueConverter<string, IBrush> PrioridadeToBackgroundConverter { get; } =
        new(name => name is null
            ? Brushes.Transparent
            : name switch
            {
                //altaPrioridade
                Maquina.Controladores.ModeloAplicacao.Veiculo.Utils.PrioridadesAlarmes.AltaPrioridade => ToSolidColorBrush(
                    Maquina.Controladores.ModeloAplicacao.Veiculo.Utils.VeiculoExtensions
                        .HexToColor("#FF575D")),
                //mediaPrioridade
                Maquina.Controladores.ModeloAplicacao.Veiculo.Utils.PrioridadesAlarmes.MediaPrioridade => ToSolidColorBrush(
                    Maquina.Controladores.ModeloAplicacao.Veiculo.Utils.VeiculoExtensions
                        .HexToColor("#FFEDB2")),
                //baixaPrioridade
                Maquina.Controladores.ModeloAplicacao.Veiculo.Utils.PrioridadesAlarmes.BaixaPrioridade => ToSolidColorBrush(
                    Maquina.Controladores.ModeloAplicacao.Veiculo.Utils.VeiculoExtensions
                        .HexToColor("#76FD9E")),
                _ => Brushes.Transparent
            });

    /// <summary>
    /// Only the high-priority string gets white text. Every other non-null string gets black,
    /// including unknown strings whose background is transparent.
    /// </summary>
    public static FuncValueConverter<string, IBrush> PrioridadeToForegroundConverter { get; } = new(name =>
        name is null
            ? Brushes.Transparent
            : name == Maquina.Controladores.ModeloAplicacao.Veiculo.Utils.PrioridadesAlarmes.AltaPrioridade
                ? Brushes.White
                : Brushes.Black);

    /// <summary>
    /// Invariant culture keeps "." as the decimal separator, e.g. 12.34 becomes "12.3%". A zero
    /// value prints "0%", while null prints "0.0%".
    /// </summary>
    public static FuncValueConverter<Percent?, string> PercentToStringConverter { get; } = new(num =>
        num is { } number
            ? MathF.Round(number.Value, 1).ToString(CultureInfo.InvariantCulture) + "%"
            : "0.0%");

    /// <summary>
    /// Zero and null both give 0. Other values are cast to float and rounded to two decimals, e.g.
    /// 3.14159 becomes 3.14.
    /// </summary>
    public static FuncValueConverter<Hectare?, float?> HectareToFloatConverter { get; } =
        new(num => num is { Value: not 0 } number ? MathF.Round((float)number.Value, 2) : 0.0f);

    public static FuncValueConverter<float?, float?> FloatHectareToFloatConverter { get; } =
        new(num => num is not null ? MathF.Round(num.Value, 2) : 0.0f);

    /// <summary>
    /// Trailing zeros are not padded, so 2.5 renders as "2.5 ha".
    /// </summary>
    public static FuncValueConverter<Hectare?, string> HectareToStringConverter { get; } = new(num =>
        num is { } number
            ? MathF.Round((float)number.Value, 2).ToString(CultureInfo.InvariantCulture) + " ha"
            : "0.00 ha");

    /// <summary>
    /// "F1" always shows one decimal, e.g. 12.345 becomes "12.3 Km/h".
    /// </summary>
    public static FuncValueConverter<StatusControlador, string> StatusControladorToVelocidadeConverter { get; } = new(
        num => num is not null
            ? num.Velocidade.Value.ToString("F1", CultureInfo.InvariantCulture) + " Km/h"
            : string.Empty);

    /// <summary>
    /// The same Horario value feeds both this date converter and the time converter below.
    /// </summary>
    public static FuncValueConverter<StatusControlador, string> StatusControladorToDataConverter { get; } = new(num =>
        num is not null ? num.Horario.ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : string.Empty);

    public static FuncValueConverter<StatusControlador, string> StatusControladorToHoraConverter { get; } = new(num =>
        num is not null ? num.Horario.ToString("HH:mm:ss", CultureInfo.InvariantCulture) : string.Empty);

    public static FuncValueConverter<StatusControlador, short?> StatusControladorToPdopConverter { get; } =
        new(num => num is not null ? num.PDop : (short)0);

    public static FuncValueConverter<StatusControlador, Metre?> StatusControladorToAltitudeConverter { get; } =
        new(num => num?.Altitude ?? Metre.Zero);

    /// <summary>
    /// Unlike the neighbouring converters, this one returns null rather than a default when there
    /// is no snapshot.
    /// </summary>
    public static FuncValueConverter<StatusControlador, Maquina.Embarcado.Componentes.Mensagens.ModuloBasico.SensoresPosicao.Dados.StatusSensorPosicao.QualidadeSensorPosicao?> StatusControladorToQualidadeConverter { get; } = new(num => num?.Qualidade);

    public static FuncValueConverter<StatusControlador, byte?> StatusControladorToSatelitesConverter { get; } =
        new(num => num?.NumSatelites ?? 0);

    /// <summary>
    /// Only the snapshot is null-checked; Posicao is dereferenced directly.
    /// </summary>
    public static FuncValueConverter<StatusControlador, LatitudeArcMeasurement?>
        StatusControladorToLatitudeArcMeasurementConverter { get; } = new(num => num?.Posicao.LatitudeArcMeasurement);

    public static FuncValueConverter<StatusControlador, LongitudeArcMeasurement?>
        StatusControladorToLongitudeArcMeasurementConverter { get; } =
        new(num => num?.Posicao.LongitudeArcMeasurement);

    /// <summary>
    /// 45.67 becomes "45.7º".
    /// </summary>
    public static FuncValueConverter<ArcDegree?, string> ArcDegreeToStringConverter { get; } = new(num =>
        num is { } number
            ? Math.Round(number.Value, 1).ToString(CultureInfo.InvariantCulture) + "º"
            : "0.0º");

    /// <summary>
    /// Decodes the byte array as an image through a MemoryStream. A null array yields no image.
    /// </summary>
    public static FuncValueConverter<byte[], Bitmap?> MemoryStreamToBitmapConverter { get; } = new(data =>
        data is not null ? new Bitmap(new MemoryStream(data)) : null);

    public static FuncValueConverter<Kilometre?, float?> KilometerToFloatConverter { get; } =
        new(num => num is { Value: not 0 } number ? MathF.Round((float)number.Value, 2) : 0.0f);

    public static FuncValueConverter<float?, float?> FloatKilometerToFloatConverter { get; } =
        new(num => num is not null ? MathF.Round(num.Value, 2) : 0.0f);

    /// <summary>
    /// String interpolation formats with the current culture, unlike the invariant-culture
    /// converters above. The decimal separator therefore follows the user's locale, and the null
    /// text uses a lowercase "km".
    /// </summary>
    public static FuncValueConverter<Kilometre?, string> KilometerToStringConverter { get; } = new(num =>
        num is { } number ? $"{MathF.Round((float)number.Value, 2)} Km" : "0.0 km");

    /// <summary>
    /// False or null shifts the element up by 2000 units, placing it outside the visible area; true
    /// restores a zero margin.
    /// </summary>
    public static FuncValueConverter<bool?, Thickness?> BooleanToMarginConverter { get; } = new(num =>
        num is true
            ? new Thickness(0, 0, 0, 0)
            : new Thickness(0, -2000, 0, 0));

    /// <summary>
    /// The lifted comparison is false for null, so null and any speed up to 0.4 show as 0. For
    /// example, 12.34 shows as 12.3.
    /// </summary>
    public static FuncValueConverter<KilometrePerHour?, float?> KilometerPerHourToFloatConverter { get; } = new(num =>
        num?.Value > 0.4f ? MathF.Round(num.Value.Value, 1) : 0.0f);

    public static FuncValueConverter<Second?, string> SecondToHourToStringConverter { get; } = new(num =>
    {
        // Null and zero both render "00:00".
        if (num is not { Value: not 0 } number) return "00:00";
        var seconds = number.Value;
        // With 3725 s, hours is 1, the remainder is 125 and minutes is 2, giving "01:02". Leftover
        // seconds are dropped, and hours above 99 print more than two digits.
        var hours = (int)(seconds / 3600);
        seconds %= 3600;
        var minutes = (int)(seconds / 60);

        return $"{hours:D2}:{minutes:D2}";
    });

    public static FuncValueConverter<float?, string> FloatSecondToHourToStringConverter { get; } = new(num =>
    {
        // Zero is not special-cased here, but the arithmetic still yields "00:00".
        if (num is not null)
        {
            var seconds = num.Value;
            var hours = (int)(seconds / 3600);
            seconds %= 3600;
            var minutes = (int)(seconds / 60);

            return $"{hours:D2}:{minutes:D2}";
        }

        return "00:00";
    });

    /// <summary>
    /// Prefixes the localized section label, e.g. the label followed by " 3". Null shows only the
    /// label.
    /// </summary>
    public static FuncValueConverter<int?, string> SecaoNumConverter { get; } = new(num =>
        num is not null
            ? ResourcesIdiomas.Secao + " " + num
            : ResourcesIdiomas.Secao);

    /// <summary>
    /// The ARGB channels are copied one to one, so the source alpha is kept; the brush opacity
    /// itself is 1.0.
    /// </summary>
    public static FuncValueConverter<System.Drawing.Color?, IBrush> ColorToIbrushConverter { get; } = new(num =>
        num is not null
            ? new SolidColorBrush(
                new Avalonia.Media.Color(num.Value.A, num.Value.R, num.Value.G, num.Value.B)
                , 1.0)
            : Brushes.Transparent);

    /// <summary>
    /// Converts metres to centimetres with one decimal, e.g. 0.1234 becomes 12.3.
    /// </summary>
    public static FuncValueConverter<float, float?> FloatMeterToFloatCentimeterConverter { get; } =
        new(num => MathF.Round(num * 100f, 1));

    /// <summary>
    /// Shared by the background converter to turn parsed hex colours into Avalonia brushes.
    /// </summary>
    private static IBrush ToSolidColorBrush(System.Drawing.Color c) =>
        new SolidColorBrush(new Avalonia.Media.Color(c.A, c.R, c.G, c.B), 1.0);
}

/// <summary>
/// Expects at least two bound values: the item first, then its ObservableCollection.
/// </summary>
public class ItemMarginConverter : IMultiValueConverter
{
    public object Convert(IList<object?> values, Type? targetType, object? parameter, CultureInfo? culture)
    {
        // If either value has a different type, no margin is applied.
        if (values[0] is ConfiguracaoSecao item && values[1] is ObservableCollection<ConfiguracaoSecao> collection)
        {
            var index = collection.IndexOf(item);
            // The last item gets no margin, e.g. index 2 in a three-item collection. An item
            // missing from an empty collection also lands here, because IndexOf returns -1 and
            // Count - 1 is -1.
            if (index == collection.Count - 1) return new Thickness(0, 0, 0, 0);

            return new Thickness(8, 0, 8, 0); // Aplica margem horizontal entre itens
        }

        return new Thickness(0, 0, 0, 0);
    }
}
