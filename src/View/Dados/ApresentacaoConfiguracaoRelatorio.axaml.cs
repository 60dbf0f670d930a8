/*
 * An Avalonia user control for a report-configuration model that turns a click into a request, via
 * an event, for the host to show the 2D map navigation guide screen.
 */
using System;
using Avalonia.Interactivity;
using Avalonia.Controls;

using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.Dados;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.Dados;

public partial class ApresentacaoConfiguracaoRelatorio : UserControl<ModeloApresentacaoConfiguracaoRelatorio>
{
	public ApresentacaoConfiguracaoRelatorio() => InitializeComponent();

	/// <summary>
	/// The control does no navigation itself; a host must subscribe and switch screens.
	/// </summary>
	public event Action<TelasVeiculoGuia>? ShowScreenAction;

	/// <summary>
	/// With no subscriber, the null-conditional invoke makes the click do nothing.
	/// </summary>
	private void AbrirNavegacao_Click(object? sender, RoutedEventArgs e) => ShowScreenAction?.Invoke(TelasVeiculoGuia.TelaApresentacaoNavegacaoGuiaMapa2D);
}
