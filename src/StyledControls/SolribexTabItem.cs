/*
 * Subclasses TabItem but keeps the theme's built-in tab header look.
 */
namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.StyledControls
{
    using Avalonia.Controls;

    public class SolribexTabItem : TabItem
    {
        public SolribexTabItem()
        {

        }

        /// <summary>
        /// Returning TabItem makes the theme's TabItem styles and template apply to this subclass.
        /// </summary>
        protected override Type StyleKeyOverride => typeof(TabItem);
    }
}
