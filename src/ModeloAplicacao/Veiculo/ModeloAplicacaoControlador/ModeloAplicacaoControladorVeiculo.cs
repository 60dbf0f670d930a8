using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Solribex.Maquina.Cadastro.DominioControlador.Mensagens.ModuloBase.Controladores;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Trabalhos;
using Solribex.Mathematics.Model.Dimensions.Area;
using Solribex.Mathematics.Model.Dimensions.Length;
using Solribex.Mathematics.Model.Dimensions.Time;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

/// <summary>
/// O modelo de aplicação do veículo guia: uma instância para todas as telas, que o controlador
/// (ou quem faz o papel dele) preenche e que as telas leem e gravam.
/// </summary>
public partial class ModeloAplicacaoControladorVeiculo : ObservableObject
{
    public static ModeloAplicacaoControladorVeiculo Instancia { get; } = new();

    /// <summary>O controlador conectado; null sem controlador.</summary>
    [ObservableProperty] private Controlador? controlador;

    [ObservableProperty] private Trabalho? trabalhoSelecionado;

    public Parametros Parametros { get; } = new();

    public Indicadores Indicadores { get; } = new();

    public Sensores Sensores { get; } = new();
}

public class Parametros
{
    /// <summary>Deslocamento lateral da antena: positivo à direita.</summary>
    public Metre? DeslocamentoAntenaX { get; set; }

    /// <summary>Deslocamento do implemento, em metros: positivo à frente.</summary>
    public double? DeslocamentoDeImplementoY { get; set; }
}

public partial class Controlador : ObservableObject
{
    public ConfiguracaoControlador ConfiguracaoControlador { get; } = new();

    /// <summary>O último status que o controlador enviou.</summary>
    [ObservableProperty] private StatusControlador? statusControlador;
}

public class ConfiguracaoControlador
{
    public SessaoDeTrabalho SessaoDeTrabalho { get; } = new();

    public string? TipoAntena { get; set; }

    public string? PortaSerial { get; set; }

    public int? Baudrate { get; set; }
}

public class SessaoDeTrabalho
{
    public ObservableCollection<ConfiguracaoSecao> Secoes { get; } = [];

    public int NumeroSecoes => Secoes.Count;
}

public partial class Indicadores : ObservableObject
{
    [ObservableProperty] private Second? tempoTrabalhando;
    [ObservableProperty] private Second? tempoTranslado;
    [ObservableProperty] private Second? tempoParado;
    [ObservableProperty] private Hectare? areaContorno;
    [ObservableProperty] private Hectare? areaTrabalhada;
    [ObservableProperty] private Kilometre? distanciaAplicada;
    [ObservableProperty] private Kilometre? distanciaPercorrida;
    [ObservableProperty] private StatusControlador? velocidadeMaxima;
    [ObservableProperty] private StatusControlador? velocidadeMedia;
}

public partial class Sensores : ObservableObject
{
    /// <summary>Rumo, em graus.</summary>
    [ObservableProperty] private double heading;
}
