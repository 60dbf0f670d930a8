using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.Dados;

/// <summary>Relatório do trabalho: os indicadores e as parcelas do tempo trabalhado e parado.</summary>
public class ModeloApresentacaoConfiguracaoRelatorio : ModeloApresentacaoVeiculoGuia
{
    public ModeloApresentacaoConfiguracaoRelatorio() =>
        ModeloAplicacaoControladorVeiculoGuia.Indicadores.PropertyChanged += (_, _) =>
        {
            OnPropertyChanged(nameof(TrabalhadoPorcentagem));
            OnPropertyChanged(nameof(ParadoPorcentagem));
        };

    public string TrabalhadoPorcentagem => Porcentagem(ModeloAplicacaoControladorVeiculoGuia.Indicadores.TempoTrabalhando);

    public string ParadoPorcentagem => Porcentagem(ModeloAplicacaoControladorVeiculoGuia.Indicadores.TempoParado);

    /// <summary>A parcela do tempo no total dos três tempos, em porcento inteiro; "0%" sem tempo algum.</summary>
    private string Porcentagem(Second? tempo)
    {
        var indicadores = ModeloAplicacaoControladorVeiculoGuia.Indicadores;
        var total = (indicadores.TempoTrabalhando?.Value ?? 0) + (indicadores.TempoTranslado?.Value ?? 0) + (indicadores.TempoParado?.Value ?? 0);
        var porcento = total == 0 ? 0 : Math.Round((tempo?.Value ?? 0) * 100 / total, MidpointRounding.AwayFromZero);
        return $"{porcento}%";
    }
}
