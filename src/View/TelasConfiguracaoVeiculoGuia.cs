/*
 * Enumerates configuration, information, data and alarm screens; members take implicit values from
 * zero in declaration order.
 */
namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;

public enum TelasConfiguracaoVeiculoGuia
{
    /// <summary>
    /// Value 0, the default for this type.
    /// </summary>
    Nenhum,
    TelaConfVeiculoVeiculo,
    TelaConfSecaoVeiculo,
    TelaConfBarraDeLuzVeiculo,
    TelaConfInformacoesGps,
    TelaConfGps,
    TelaConfDeslocamentoAntenaGps,
    TelaConfDeslocamentoImplementoY,
    TelaInformacaoAplicativo,
    TelaInformacaoSistema,
    TelaInformacaoIdioma,
    TelaDadosRelatorio,
    TelaDadosIndicadores,
    TelaDadosMapaTrabalho,
    TelaListaAlarmes
};
