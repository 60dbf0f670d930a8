/*
 * Subclasses TabControl but keeps the theme's built-in tab control look.
 */
using Avalonia.Controls;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.StyledControls
{
    public class SolribexTabControl : TabControl
    {
        public SolribexTabControl()
        {
        }

        /// <summary>
        /// Styles are looked up by this key, so TabControl selectors and its template apply here.
        /// </summary>
        protected override Type StyleKeyOverride => typeof(TabControl);
    }
}
