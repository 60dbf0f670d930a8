/*
 * String constants naming the three alarm priorities: high, medium and low.
 */
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Utils;

public static class PrioridadesAlarmes
{
    public const string AltaPrioridade = "AltaPrioridade";
    public const string MediaPrioridade = "MediaPrioridade";
    public const string BaixaPrioridade = "BaixaPrioridade";
}
