/*
 * Assembles a dependency container of presentation view types for the guide configuration screens.
 * The constructor passes the sequence from GetBuilders to the ImmutableContainerBuilder base. That
 * sequence wraps one nested immutable builder, fed by GetRegistrations, where each view is created
 * as a singleton and registered with its abstractions.
 */
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Gps;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.MeuAplicativo;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Veiculo;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.DependencyInversion
{
    public class ApresentacaoConfiguracaoGuiaContainerBuilder : ImmutableContainerBuilder
    {
        #region Construtores

        /// <summary>
        /// Both helper methods are iterators, so no registration object is built until the base
        /// enumerates the sequence it receives here.
        /// </summary>
        public ApresentacaoConfiguracaoGuiaContainerBuilder() : base(GetBuilders())
        {
        }
        #endregion
        #region Métodos Privados

        /// <summary>
        /// Yields exactly one nested builder, which holds every registration listed below.
        /// </summary>
        static IEnumerable<ContainerBuilder> GetBuilders()
        {
            yield return new ImmutableContainerBuilder(GetRegistrations());
        }
        /// <summary>
        /// Entries are grouped by the view namespaces in the using directives: vehicle, GPS,
        /// application and data.
        /// </summary>
        static IEnumerable<ContainerRegistration> GetRegistrations()
        {
            yield return CreateSingleton<ApresentacaoConfiguracaoVeiculoVeiculo>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoSecaoVeiculo>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoBarraDeLuzVeiculo>().WithAbstractions();

            yield return CreateSingleton<ApresentacaoConfiguracaoConfiguracoesGps>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoDeslocamentoAntenaGps>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoDeslocamentoImplementoGpsOld>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoInformacoesGps>().WithAbstractions();

            yield return CreateSingleton<ApresentacaoConfiguracaoInformacaoAplicacao>().WithAbstractions();
            // The full View.MeuAplicativo qualifier pins this registration to the type in that
            // namespace.
            yield return CreateSingleton<View.MeuAplicativo.ApresentacaoConfiguracaoInformacaoIdioma>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoInformacaoSistema>().WithAbstractions();

            yield return CreateSingleton<ApresentacaoConfiguracaoDadosMapaTrabalho>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoRelatorio>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoConfiguracaoIndicadores>().WithAbstractions();
            yield return CreateSingleton<ApresentacaoListaDeAlarmesVeiculoGuia>().WithAbstractions();
        }
        #endregion
    }
}
