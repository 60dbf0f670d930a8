/*
 * Code-behind for an Avalonia view of GPS information settings, typed through its generic base to
 * ModeloApresentacaoConfiguracaoInformacoesGps; construction only loads the markup.
 */
using Avalonia;
using Avalonia.Interactivity;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Gps
{
    using Avalonia.Markup.Xaml;
    using Solribex.Apresentacao.Avalonia.Preview;
    using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;

    public partial class ApresentacaoConfiguracaoInformacoesGps : UserControl<ModeloApresentacaoConfiguracaoInformacoesGps>
    {
        public ApresentacaoConfiguracaoInformacoesGps()
        {
            // Builds the controls declared in the paired .axaml file; without this call the view
            // shows nothing.
            this.InitializeComponent();
        }
    }
}
