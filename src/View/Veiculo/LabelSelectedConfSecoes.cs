/*
 * Four labels for section configuration, with Nenhum as the zero default.
 */
namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

public enum LabelSelectedConfSecoes
{
    Nenhum,
    Secoes,
    Largura,
    AlterarTxtSecoes
};
