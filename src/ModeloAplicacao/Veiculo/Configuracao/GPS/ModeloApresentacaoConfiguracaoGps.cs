/*
 * Edits the connected controller's GPS settings: antenna type, serial port and baud rate.
 * InicializarValores fills the choice lists from fixed arrays and this machine's ports, then
 * selects the controller's current values. Salvar writes the three selections back into that same
 * ConfiguracaoControlador object. Both methods read Controlador afresh on each call. Without a
 * controller the selections stay null and saving does nothing. Until InicializarValores runs, the
 * lists are empty.
 */
using System.IO.Ports;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Configuracao.GPS;

/// <summary>Configurações do GPS: tipo de antena, porta serial e taxa de transmissão do controlador.</summary>
public partial class ModeloApresentacaoConfiguracaoGps : ModeloApresentacaoVeiculoGuia
{
    private static readonly string[] TiposAntena = ["Interna", "Externa"];
    /// <summary>
    /// BaundrateSelecionado takes the configured value even when it is not among these.
    /// </summary>
    private static readonly int[] Baudrates = [4800, 9600, 19200, 38400, 57600, 115200];

    [ObservableProperty] private IReadOnlyList<string> listaTipoAntena = [];
    [ObservableProperty] private IReadOnlyList<string> listaPortasSeriais = [];
    [ObservableProperty] private IReadOnlyList<int> listaBaundrate = [];
    [ObservableProperty] private string? tipoAntenaSelecionado;
    [ObservableProperty] private string? portaSerialSelecionada;
    [ObservableProperty] private int? baundrateSelecionado;

    public ModeloApresentacaoConfiguracaoGps() => ComandoSalvar = new RelayCommand(Salvar);

    public IRelayCommand ComandoSalvar { get; }

    /// <summary>
    /// As listas (as portas seriais desta máquina, mais a configurada, se não está ligada) e as
    /// escolhas da configuração do controlador.
    /// </summary>
    public void InicializarValores()
    {
        var configuracao = ModeloAplicacaoControladorVeiculoGuia.Controlador?.ConfiguracaoControlador;
        ListaTipoAntena = TiposAntena;
        // The configured port is added so it can be selected even when it is not connected. OfType
        // drops a null port, and Distinct removes it when it is already listed. For example, COM3
        // and COM1 plus a configured COM7 give COM1, COM3, COM7.
        ListaPortasSeriais = SerialPort.GetPortNames().Append(configuracao?.PortaSerial).OfType<string>().Distinct().Order().ToArray();
        ListaBaundrate = Baudrates;
        TipoAntenaSelecionado = configuracao?.TipoAntena;
        PortaSerialSelecionada = configuracao?.PortaSerial;
        BaundrateSelecionado = configuracao?.Baudrate;
    }

    private void Salvar()
    {
        // Without a controller there is nowhere to save, so nothing is changed.
        if (ModeloAplicacaoControladorVeiculoGuia.Controlador?.ConfiguracaoControlador is not { } configuracao)
        {
            return;
        }

        // Null selections are written through as null.
        configuracao.TipoAntena = TipoAntenaSelecionado;
        configuracao.PortaSerial = PortaSerialSelecionada;
        configuracao.Baudrate = BaundrateSelecionado;
    }
}
