/*
 * Avalonia user control whose visual content comes entirely from its paired XAML markup.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View
{
    public partial class ApresentacaoConfiguracaoLogoSolribex : UserControl
    {
        public ApresentacaoConfiguracaoLogoSolribex()
        {
            // Loads the controls declared in the markup; named children stay unset until this
            // runs.
            InitializeComponent();
        }
    }
} 
