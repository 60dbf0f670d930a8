using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.LogicalTree;
using Avalonia.Themes.Fluent;
using Avalonia.Threading;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.ModeloAplicacaoControlador;

[assembly: AvaloniaTestApplication(typeof(GuideConfiguracao.Tests.Telas))]
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GuideConfiguracao.Tests;

/// <summary>The test host: the Fluent theme, and the screens as the host program takes them out of the container.</summary>
public class Telas : Application
{
    /// <summary>
    /// The headless platform lets windows be shown and laid out without a display.
    /// </summary>
    public static AppBuilder BuildAvaloniaApp() => AppBuilder.Configure<Telas>().UseHeadless(new AvaloniaHeadlessPlatformOptions());

    public override void Initialize()
    {
        // Without a theme, templated controls such as Button and ComboBox have no template, so
        // they have no visual children to find or tap.
        Styles.Add(new FluentTheme());
        // the neutral (Portuguese) texts and invariant numbers, whatever the machine's locale
        CultureInfo.CurrentCulture = CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
    }

    /// <summary>
    /// This instance outlives each test. Tests leave state behind in it, which is why parallel runs
    /// are disabled.
    /// </summary>
    public static ModeloAplicacaoControladorVeiculo Modelo => ModeloAplicacaoControladorVeiculo.Instancia;

    /// <summary>A new container, the screen of type T out of it, shown in a 1280×800 window.</summary>
    public static T Abrir<T>() where T : Control => (T)Abrir(typeof(T), new ApresentacaoConfiguracaoGuiaContainerBuilder().Build());

    public static Control Abrir(Type tipo, IServiceProvider container) => Mostrar((Control)container.GetRequiredService(tipo));

    /// <summary>The control shown in a 1280×800 window, laid out.</summary>
    public static Control Mostrar(Control tela)
    {
        // The window must be shown so the control gets laid out and has the Bounds that Tocar
        // relies on.
        new Window { Width = 1280, Height = 800, Content = tela }.Show();
        // This runs the queued layout and binding work before the caller looks at the control.
        Dispatcher.UIThread.RunJobs();
        return tela;
    }

    /// <summary>
    /// Single throws when nothing matches or more than one control matches, so a filter must pick
    /// out exactly one.
    /// </summary>
    public static T Achar<T>(Control tela, Func<T, bool>? filtro = null) where T : Control =>
        tela.GetLogicalDescendants().OfType<T>().Single(controle => filtro?.Invoke(controle) ?? true);

    /// <summary>A tap of the mouse on the middle of the control.</summary>
    public static void Tocar(Control controle)
    {
        var janela = (Window)TopLevel.GetTopLevel(controle)!;
        // Bounds are in the parent's coordinates. For bounds at (100,40) sized 80×30, the centre
        // (140,55) minus (100,40) gives (40,15) in the control's own space, which is then mapped
        // to the window.
        var centro = controle.TranslatePoint(controle.Bounds.Center - controle.Bounds.Position, janela)!.Value;
        // A button raises Click only on a press followed by a release at the same point.
        janela.MouseDown(centro, MouseButton.Left);
        janela.MouseUp(centro, MouseButton.Left);
        // This lets the handlers and command work queued by the tap finish before asserting.
        Dispatcher.UIThread.RunJobs();
    }
}
