/*
 * A view bound to the language configuration presentation model; its code-behind only loads the
 * paired markup.
 */
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.MeuAplicativo;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao
{
    public partial class ApresentacaoConfiguracaoInformacaoIdioma : UserControl<ModeloApresentacaoConfiguracaoIdiomaAplicacao, Void, Void>
    {
        public ApresentacaoConfiguracaoInformacaoIdioma()
        {
            // Builds the controls declared in the paired XAML; without this call the view stays
            // empty.
            InitializeComponent();
        }
    }
}
