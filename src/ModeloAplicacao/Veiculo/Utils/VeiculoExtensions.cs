using System.Drawing;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;

public static class VeiculoExtensions
{
    /// <summary>"#RRGGBB" (ou "#AARRGGBB") para a cor.</summary>
    public static Color HexToColor(this string hex) => ColorTranslator.FromHtml(hex);
}
