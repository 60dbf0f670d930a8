/*
 * Picks the antenna's side through three commands. Each sets the check and image flags and hands
 * the side to the base Selecionar, which turns the keypad on at the sides and fills it with that
 * side's label text. TaskSalvar takes the signed centimetres from ValorDigitado and writes them as
 * metres to the shared Parametros. It writes nothing when the text is not a number. Before any
 * side is picked, the base side is 0, so saving writes 0 m.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;

/// <summary>Deslocamento lateral da antena: à esquerda, ao centro ou à direita, digitado em cm.</summary>
public partial class ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps : ModeloApresentacaoDeslocamentoGps
{
    [ObservableProperty] private bool checkButtonCentro;
    [ObservableProperty] private bool checkButtonEsquerda;
    [ObservableProperty] private bool checkButtonDireita;
    [ObservableProperty] private bool imagemCentro;
    [ObservableProperty] private bool imagemEsquerda;
    [ObservableProperty] private bool imagemDireita;
    [ObservableProperty] private string textoLabelEsquerda = string.Empty;
    [ObservableProperty] private string textoLabelDireita = string.Empty;

    public ModeloApresentacaoConfiguracaoDeslocamentoAntenaGps()
    {
        ComandoTrocaCentro = new RelayCommand(() => Trocar(0));
        // Left is -1, so a typed value is stored as negative.
        ComandoTrocaEsquerda = new RelayCommand(() => Trocar(-1));
        ComandoTrocaDireita = new RelayCommand(() => Trocar(1));
    }

    public IRelayCommand ComandoTrocaCentro { get; }

    public IRelayCommand ComandoTrocaEsquerda { get; }

    public IRelayCommand ComandoTrocaDireita { get; }

    /// <summary>Grava o deslocamento em metros: positivo à direita, negativo à esquerda, zero ao centro.</summary>
    public Task TaskSalvar()
    {
        if (ValorDigitado() is { } centimetros)
        {
            // Dividing by 100 turns cm into metres. For example, "35,5" on the right gives 35.5
            // cm, stored as 0.355 m, and "20" on the left gives -20 cm, stored as -0.2 m.
            ModeloAplicacaoControladorVeiculoGuia.Parametros.DeslocamentoAntenaX = new Metre(centimetros / 100);
        }

        return Task.CompletedTask;
    }

    private void Trocar(int lado)
    {
        CheckButtonCentro = ImagemCentro = lado == 0;
        CheckButtonEsquerda = ImagemEsquerda = lado < 0;
        CheckButtonDireita = ImagemDireita = lado > 0;
        // At the centre the right label is passed, but the base ignores the text there and clears
        // the keypad.
        Selecionar(lado, lado < 0 ? TextoLabelEsquerda : TextoLabelDireita);
    }
}
