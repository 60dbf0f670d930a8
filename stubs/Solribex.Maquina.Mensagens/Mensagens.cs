// Stand-in for the controller's messages (the maker's libraries, not to be had): the status that
// the controller sends and the quality of its position sensor, as the screens read them.
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Speed;
using Solribex.Mathematics.Model.PlaneAngle;

namespace Solribex.Maquina.Embarcado.Componentes.Mensagens.ModuloBasico.SensoresPosicao.Dados
{
    public class StatusSensorPosicao
    {
        public enum QualidadeSensorPosicao
        {
            SemSinal,
            Autonomo,
            Diferencial,
            RtkFlutuante,
            RtkFixo
        }
    }
}

namespace Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores
{
    using Solribex.Maquina.Embarcado.Componentes.Mensagens.ModuloBasico.SensoresPosicao.Dados;

    public record Posicao(LatitudeArcMeasurement LatitudeArcMeasurement, LongitudeArcMeasurement LongitudeArcMeasurement);

    public class StatusControlador
    {
        public KilometrePerHour Velocidade { get; init; }
        public DateTime Horario { get; init; }
        public short PDop { get; init; }
        public Metre Altitude { get; init; }
        public StatusSensorPosicao.QualidadeSensorPosicao Qualidade { get; init; }
        public byte NumSatelites { get; init; }
        public Posicao Posicao { get; init; } = new(default, default);
    }
}
