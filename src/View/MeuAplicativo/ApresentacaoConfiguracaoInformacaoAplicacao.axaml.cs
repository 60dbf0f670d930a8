/*
 * Avalonia view that, once loaded, fills its presentation model's application width with the
 * combined width of the work session's sections, written as invariant-culture text.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using System;
using System.Linq;
using System.Globalization;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.MeuAplicativo;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Trabalhos;

namespace Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.MeuAplicativo;

public partial class ApresentacaoConfiguracaoInformacaoAplicacao :
    Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoInformacaoAplicacao, Void, Void>
{
    public ApresentacaoConfiguracaoInformacaoAplicacao()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // Without a controller the width is left as it was.
        if (ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador is not null)
        {
            // Sections of widths 1.5 and 2 give "3.5", with a dot whatever the UI culture; no
            // sections give "0".
            ModeloApresentacao.LarguraDaAplicacao = ModeloApresentacao.ModeloAplicacaoControladorVeiculoGuia.Controlador.ConfiguracaoControlador.SessaoDeTrabalho.Secoes.Sum(x => x.Largura.Value).ToString(CultureInfo.InvariantCulture);
        }
    }
}
