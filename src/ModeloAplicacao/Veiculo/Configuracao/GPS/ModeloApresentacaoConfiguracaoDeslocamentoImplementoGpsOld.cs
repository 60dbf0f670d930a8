/*
 * Picks the implement's side, front, centre or back, through three commands. Each sets the check
 * and image flags and calls the base Selecionar. Centre starts checked, which matches the base's
 * starting side of 0. ComandoSalvar writes the signed typed value, already in metres, to the
 * shared Parametros.DeslocamentoDeImplementoY. A centred choice writes 0, and text that is not a
 * number writes nothing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;

/// <summary>Deslocamento do implemento: à frente, ao centro ou atrás, digitado em metros.</summary>
public partial class ModeloApresentacaoConfiguracaoDeslocamentoImplementoGpsOld : ModeloApresentacaoDeslocamentoGps
{
    [ObservableProperty] private bool checkButtonCentro = true;
    [ObservableProperty] private bool checkButtonUp;
    [ObservableProperty] private bool checkButtonDown;
    [ObservableProperty] private bool imagemCentro = true;
    [ObservableProperty] private bool imagemUp;
    [ObservableProperty] private bool imagemDown;
    [ObservableProperty] private bool imagemFrente;
    [ObservableProperty] private bool imagemTras;
    [ObservableProperty] private string textoLabelCima = string.Empty;
    [ObservableProperty] private string texoLabelBaixo = string.Empty;

    public ModeloApresentacaoConfiguracaoDeslocamentoImplementoGpsOld()
    {
        ComandoTrocaCentro = new RelayCommand(() => Trocar(0));
        // Up means front and is +1. Down means back and is -1, so the value typed for back is
        // negated.
        ComandoTrocaUp = new RelayCommand(() => Trocar(1));
        ComandoTrocaDown = new RelayCommand(() => Trocar(-1));
        ComandoSalvar = new RelayCommand(Salvar);
    }

    public IRelayCommand ComandoTrocaCentro { get; }

    public IRelayCommand ComandoTrocaUp { get; }

    public IRelayCommand ComandoTrocaDown { get; }

    public IRelayCommand ComandoSalvar { get; }

    /// <summary>Grava o deslocamento em metros: positivo à frente, negativo atrás, zero ao centro.</summary>
    private void Salvar()
    {
        if (ValorDigitado() is { } metros)
        {
            // The value is stored without any unit conversion. For example, "1,2" with down
            // selected is stored as -1.2.
            ModeloAplicacaoControladorVeiculoGuia.Parametros.DeslocamentoDeImplementoY = metros;
        }
    }

    private void Trocar(int lado)
    {
        CheckButtonCentro = ImagemCentro = lado == 0;
        CheckButtonUp = ImagemUp = ImagemFrente = lado > 0;
        CheckButtonDown = ImagemDown = ImagemTras = lado < 0;
        // At the centre the lower label is passed, and the base ignores it.
        Selecionar(lado, lado > 0 ? TextoLabelCima : TexoLabelBaixo);
    }
}
