// Stand-in for the maker's Solribex.Apresentacao.Avalonia (not to be had): a numeric keypad that
// edits its Texto (two-way): digits, backspace, and the comma and minus keys where asked for.
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Layout;

namespace Solribex.Apresentacao.Avalonia.Keyboards;

public class KeyboardSimple : Decorator
{
    public static readonly StyledProperty<string?> TextoProperty =
        AvaloniaProperty.Register<KeyboardSimple, string?>(nameof(Texto), defaultBindingMode: BindingMode.TwoWay);

    public string? Texto
    {
        get => GetValue(TextoProperty);
        set => SetValue(TextoProperty, value);
    }

    public bool Virgula { get; set; }

    public bool Menos { get; set; }

    public bool Ok { get; set; }

    protected override void OnInitialized()
    {
        base.OnInitialized();
        var teclas = new UniformGrid { Columns = 3 };
        foreach (var tecla in new[] { "1", "2", "3", "4", "5", "6", "7", "8", "9", Virgula ? "," : "", "0", "⌫" })
        {
            teclas.Children.Add(Tecla(tecla));
        }

        if (Menos) teclas.Children.Add(Tecla("-"));
        Child = teclas;
    }

    private Control Tecla(string tecla)
    {
        if (tecla == "") return new Border();
        var botao = new Button { Content = tecla, Width = 110, Height = 72, Margin = new Thickness(4), FontSize = 28, HorizontalContentAlignment = HorizontalAlignment.Center, VerticalContentAlignment = VerticalAlignment.Center };
        botao.Click += (_, _) => Digitar(tecla);
        return botao;
    }

    private void Digitar(string tecla)
    {
        var texto = Texto ?? string.Empty;
        Texto = tecla switch
        {
            "⌫" => texto.Length > 0 ? texto[..^1] : texto,
            "," => texto.IndexOfAny([',', '.']) >= 0 ? texto : texto + ",",
            "-" => texto.StartsWith('-') ? texto[1..] : "-" + texto,
            _ => texto + tecla
        };
    }
}
