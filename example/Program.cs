// Example host: builds the container, shows the screen whose class name is given on the command
// line in a 1280×800 window, and prints the screens that it asks for.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Styling;
using Avalonia.Themes.Fluent;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View;

// The first command-line argument is compared exactly, case included, with the simple Name of each
// registered type. With no argument, args.FirstOrDefault() is null, so no name matches, the known
// screens are listed and the process exits with 1.
var builder = new ApresentacaoConfiguracaoGuiaContainerBuilder();
var tipos = builder.Registrations.Select(registro => registro.Type).ToArray();
var tipo = tipos.FirstOrDefault(registrado => registrado.Name == args.FirstOrDefault());
if (tipo is null)
{
    Console.Error.WriteLine($"Unknown screen '{args.FirstOrDefault()}'. Known screens:");
    Console.Error.WriteLine(string.Join(Environment.NewLine, tipos.Select(registrado => "  " + registrado.Name)));
    return 1;
}

// The container is built only after a screen has matched, inside the application factory. The exit
// code is whatever the desktop lifetime returns.
return AppBuilder.Configure(() => new Exemplo(builder.Build(), tipo)).UsePlatformDetect().StartWithClassicDesktopLifetime(args);

internal class Exemplo(IServiceProvider container, Type tipo) : Application
{
    public override void Initialize()
    {
        Styles.Add(new FluentTheme());
        RequestedThemeVariant = ThemeVariant.Dark;
    }

    public override void OnFrameworkInitializationCompleted()
    {
        // The screen is resolved from the container, and the cast throws if the registered type is
        // not a Control.
        var tela = (Control)container.GetRequiredService(tipo);
        // The action is looked up by reflection and set only when the type has such a property.
        // SetValue throws if the property cannot take this delegate type.
        tipo.GetProperty("ShowTelaConfiguracaoAction")?.SetValue(tela,
            new Action<TelasConfiguracaoVeiculoGuia>(pedida => Console.WriteLine($"ShowTelaConfiguracaoAction: {pedida}")));
        // The handler is added only when the type declares this event. AddEventHandler throws if
        // the event's handler type is not Action<TelasVeiculoGuia>.
        tipo.GetEvent("ShowScreenAction")?.AddEventHandler(tela,
            new Action<TelasVeiculoGuia>(pedida => Console.WriteLine($"ShowScreenAction: {pedida}")));
        ((IClassicDesktopStyleApplicationLifetime)ApplicationLifetime!).MainWindow =
            new Window { Title = tipo.Name, Width = 1280, Height = 800, Content = tela };
        base.OnFrameworkInitializationCompleted();
    }
}
