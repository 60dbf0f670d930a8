/*
 * Controls a save button for a GPS configuration view. The button is enabled when a combo box
 * selection changes and disabled again when tapped. Attaching to the visual tree initializes the
 * presentation model's values once and sets a flag that makes the next selection change be
 * ignored, so setup alone does not enable saving.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Input;
using Avalonia.Interactivity;
using System;
using Solribex;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Avalonia.Data;
using Avalonia.Styling;
using Avalonia.Data.Converters;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Layout;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.Assets;


namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Gps {
    public partial class ApresentacaoConfiguracaoConfiguracoesGps :  UserControl<ModeloApresentacaoConfiguracaoGps, Void, Void> {

        /// <summary>
        /// Action para exibir tela de configuração.
        /// </summary>
        public Action<TelasConfiguracaoVeiculoGuia> ShowTelaConfiguracaoAction {
            get;
            set;
        }

        /// <summary>
        /// Mirrors whether SaveButton is enabled, so each handler changes the button only when its
        /// state actually differs.
        /// </summary>
        private bool isSaveActive;

        /// <summary>
        /// While true, the next combo box selection change is swallowed and clears this flag.
        /// </summary>
        bool isInitialized = false;
        private bool inicializarValores = true;

        public ApresentacaoConfiguracaoConfiguracoesGps() {
            InitializeComponent();
        }

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e) {
            base.OnAttachedToVisualTree(e);
            // Runs once per instance; re-attaching the control does not reinitialize the model's
            // values.
            if(inicializarValores) {
                ModeloApresentacao.InicializarValores();
                inicializarValores = false;
            }
            isInitialized = true;
        }

        //Salvar.
        private void SaveButton_Tapped(object sender, TappedEventArgs e) {
            if(isSaveActive) {
                if(SaveButton is not null) {
                    SaveButton.IsEnabled = false;
                    isSaveActive = false;
                }
            }
        }

        private void ComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e) {
            // For example, after a load, the first selection change only resets this flag, and the
            // second one enables saving.
            if(isInitialized) {
                isInitialized = false;
                return;
            }
            if(sender != null) {
                if(!isSaveActive) {
                    if(SaveButton is not null) {
                        SaveButton.IsEnabled = true;
                        isSaveActive = true;
                    }
                }
            }
        }

        private void Window_Loaded(object sender, RoutedEventArgs e) {
            // Returns to the same state as after attaching: the button is disabled and the next
            // selection change is ignored.
            isInitialized = true;
            SaveButton.IsEnabled = false;
            isSaveActive = false;
        }

    }
}
