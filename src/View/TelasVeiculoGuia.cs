/*
 * Names five screens; with no none member, the default value 0 is the 2D map navigation screen.
 */
namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;

public enum TelasVeiculoGuia
{
    TelaApresentacaoNavegacaoGuiaMapa2D,
    TelaApresentacaoNavegacaoGuiaMapa3D,
    TelaApresentacaoConfiguracaoGuia,
    TelaApresentacaoDadosGuia,
    TelaApresentacaoOpcoesControlador,
};
