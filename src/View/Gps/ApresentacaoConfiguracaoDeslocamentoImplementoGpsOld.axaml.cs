/*
 * Sets up a control that reflects the implement's stored Y offset when it is shown, and saves it
 * when the save button is tapped. On attach, it reads the offset's sign to choose the up, down or
 * centre command and puts the offset's magnitude in the matching label. Saving runs the model's
 * save command, then tells the host to show no configuration screen.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Imaging;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Gps
{
    public partial class ApresentacaoConfiguracaoDeslocamentoImplementoGpsOld : UserControl<ModeloApresentacaoConfiguracaoDeslocamentoImplementoGpsOld, Void, Void>
    {
        /// <summary>
        /// Set by the host; if it is left null, tapping save only saves.
        /// </summary>
        public Action<TelasConfiguracaoVeiculoGuia> ShowTelaConfiguracaoAction { get; set; }

        public ApresentacaoConfiguracaoDeslocamentoImplementoGpsOld()
        {
            InitializeComponent();
        }
        
        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);

            // A missing offset leaves the model as it is, so no direction command runs.
            if (!ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Parametros.DeslocamentoDeImplementoY.HasValue)
            {
            }
            else if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Parametros.DeslocamentoDeImplementoY.Value > 0)
            {
                // Invariant culture keeps '.' as the decimal separator whatever the device locale
                // is.
                ModeloApresentacao.TextoLabelCima = ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Parametros.DeslocamentoDeImplementoY.Value.ToString(CultureInfo.InvariantCulture);
                ModeloApresentacao.ComandoTrocaUp.Execute(null);
            }
            else if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Parametros.DeslocamentoDeImplementoY.Value < 0)
            {
                // Negative offsets are shown as positive in the lower label, so -0.5 becomes
                // "0.5".
                ModeloApresentacao.TexoLabelBaixo = (-ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Parametros.DeslocamentoDeImplementoY.Value).ToString(CultureInfo.InvariantCulture);
                ModeloApresentacao.ComandoTrocaDown.Execute(null);
            }
            else
            {
                ModeloApresentacao.ComandoTrocaCentro.Execute(null);
            }
        }

        private void SaveButton_OnTapped(object sender, TappedEventArgs e)
        {
            ModeloApresentacao.ComandoSalvar.Execute(null);
            // Runs after saving, so the screen changes only once the save command has run.
            ShowTelaConfiguracaoAction?.Invoke(TelasConfiguracaoVeiculoGuia.Nenhum);
        }
    }
}
