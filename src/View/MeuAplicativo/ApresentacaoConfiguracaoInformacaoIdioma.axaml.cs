/*
 * Tracks the save button state for a language settings view. Model values are initialized on the
 * first attach only. After each attach, the first combo box selection change is ignored, later
 * changes enable saving, and tapping save disables it again.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.MeuAplicativo;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.MeuAplicativo;

public partial class ApresentacaoConfiguracaoInformacaoIdioma :
	UserControl<ModeloApresentacaoConfiguracaoIdiomaAplicacao, Void, Void>
{
	/// <summary>
	/// Cleared after the first attach, so InicializarValores runs once per instance even if the
	/// control is re-attached.
	/// </summary>
	bool inicializarValores = true;
	bool isSaveActive = false;
	bool isInitialized = false;

	public ApresentacaoConfiguracaoInformacaoIdioma()
	{
		InitializeComponent();
	}
	protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
	{
		base.OnAttachedToVisualTree(e);

		if(inicializarValores == true) 
		{
			ModeloApresentacao.InicializarValores().WithSync();
			inicializarValores = false;
		}

		// Set on every attach, unlike inicializarValores, so each attach swallows one selection
		// change.
		isInitialized = true;
	}

	private void SaveButton_Tapped(object? sender, TappedEventArgs e)
	{
		if(isSaveActive)
		{
			if(SaveButton != null)
			{
				SaveButton.IsEnabled = false;
				isSaveActive = false;
			}
		}
	}
	
	private void ComboBox_SelectionChanged(object? sender, SelectionChangedEventArgs e)
	{
		// The first change after attach only clears the flag, so the save button stays disabled.
		if (isInitialized)
		{
			isInitialized = false;
		}
		else
		{
			// Already active means the button is enabled, so nothing changes.
			if(sender != null && isSaveActive == false)
			{
				if(SaveButton != null)
				{
					SaveButton.IsEnabled = true;
					isSaveActive = true;
				}
			}
		}
	}
}
