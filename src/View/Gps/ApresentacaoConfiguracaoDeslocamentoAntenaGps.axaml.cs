/*
 * Shows and saves the vehicle guide's sideways antenna offset. On attaching to the visual tree it
 * reads the stored X offset and selects the right, left or centre option of the presentation
 * model. A save tap awaits the model's save task, then asks the host through
 * ShowTelaConfiguracaoAction to show no configuration screen.
 */
using System;
using System.Globalization;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Gps
{
   public partial class ApresentacaoConfiguracaoDeslocamentoAntenaGps :
      UserControl<ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps, ModeloAplicacaoControladorVeiculo>
   {
      public ApresentacaoConfiguracaoDeslocamentoAntenaGps()
      {
         InitializeComponent();
         // Centre is preselected here, so it remains the choice when no offset is stored.
         ModeloApresentacao.CheckButtonCentro = true;
         ModeloApresentacao.ImagemCentro = true;
      }

      public Action<TelasConfiguracaoVeiculoGuia> ShowTelaConfiguracaoAction { get; set; }

      protected override void OnAttachedToVisualTree(
         VisualTreeAttachmentEventArgs e)
      {
         base.OnAttachedToVisualTree(e);

         if (!ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia
                                 .Parametros.DeslocamentoAntenaX.HasValue)
         {

         }
         else if (ModeloApresentacao
                  .ModeloAplicacaoControladorVeiculoGuia
                  .Parametros.DeslocamentoAntenaX.Value.Value > 0)
         {
            // A positive offset is multiplied by 100 and shown in the right label, e.g. 0.25 gives
            // "25".
            ModeloApresentacao.TextoLabelDireita =
                     ((float)ModeloApresentacao
                  .ModeloAplicacaoControladorVeiculoGuia
                  .Parametros.DeslocamentoAntenaX.Value.Value * 100)
                  .ToString(CultureInfo.InvariantCulture);
            ModeloApresentacao.ComandoTrocaDireita.Execute(null);
         }
         else if (ModeloApresentacao
                  .ModeloAplicacaoControladorVeiculoGuia
                  .Parametros.DeslocamentoAntenaX.Value.Value < 0)
         {
            // Multiplying by -100 keeps the left label positive, e.g. -0.5 gives "50".
            ModeloApresentacao.TextoLabelEsquerda =
                  ((float)ModeloApresentacao
                  .ModeloAplicacaoControladorVeiculoGuia
                  .Parametros.DeslocamentoAntenaX.Value.Value * -100)
                  .ToString(CultureInfo.InvariantCulture);
            ModeloApresentacao.ComandoTrocaEsquerda.Execute(null);
         }
         else
         {
            // Only an offset of exactly zero reaches this branch.
            ModeloApresentacao.ComandoTrocaCentro.Execute(null);
         }
      }

      private async void SaveButton_OnTapped(object sender, TappedEventArgs e)
      {
         // If the save throws, the handler stops here and the host is not notified.
         await ModeloApresentacao.TaskSalvar();

         ShowTelaConfiguracaoAction?.Invoke(
                                 TelasConfiguracaoVeiculoGuia.Nenhum);
      }
   }
}
