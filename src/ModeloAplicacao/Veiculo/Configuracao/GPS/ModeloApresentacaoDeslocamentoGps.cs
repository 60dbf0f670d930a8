using System.Globalization;
using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;

/// <summary>
/// Base das telas de deslocamento: um lado escolhido entre centro (0), positivo (1) e negativo (-1),
/// e o valor digitado no teclado para os lados.
/// </summary>
public abstract partial class ModeloApresentacaoDeslocamentoGps : ModeloApresentacaoVeiculoGuia
{
    private int lado;

    [ObservableProperty, NotifyPropertyChangedFor(nameof(IsSaveButtonEnabled))]
    private string textoKeyboard = string.Empty;

    [ObservableProperty] private bool tecladoNum;

    /// <summary>Salvar: no centro, ou com um número digitado para o lado.</summary>
    public bool IsSaveButtonEnabled => ValorDigitado() is not null;

    /// <summary>O valor digitado (vírgula ou ponto) com o sinal do lado; 0 no centro; null se não é um número.</summary>
    protected double? ValorDigitado() =>
        lado == 0 ? 0
        : double.TryParse(TextoKeyboard.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out var valor) ? lado * valor
        : null;

    /// <summary>Escolhe o lado; nos lados liga o teclado, que começa com o valor do lado.</summary>
    protected void Selecionar(int novoLado, string texto)
    {
        lado = novoLado;
        TecladoNum = novoLado != 0;
        TextoKeyboard = novoLado == 0 ? string.Empty : texto;
        OnPropertyChanged(nameof(IsSaveButtonEnabled));
    }
}
