/*
 * Avalonia code-behind for a user control typed on the report configuration model, whose
 * constructor only loads its markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.Dados;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;

public partial class ApresentacaoConfiguracaoIndicadores : UserControl<ModeloApresentacaoConfiguracaoRelatorio, Void, Void>
{
    public ApresentacaoConfiguracaoIndicadores()
    {
        // Builds the controls declared in the paired markup; without this call the control shows
        // nothing.
        this.InitializeComponent();
    }
}
