// Stand-in for the maker's Solribex.Apresentacao.Avalonia (not to be had): a view that makes its
// presentation model before the view's own constructor runs and takes it as its DataContext.
// The second and third type arguments only name what the view works with (Solribex.Void: none).
namespace Solribex.Apresentacao.Avalonia.Preview;

public class UserControl<TModelo> : global::Avalonia.Controls.UserControl where TModelo : new()
{
    public UserControl()
    {
        ModeloApresentacao = new TModelo();
        DataContext = ModeloApresentacao;
    }

    public TModelo ModeloApresentacao { get; }
}

public class UserControl<TModelo, T2> : UserControl<TModelo> where TModelo : new();

public class UserControl<TModelo, T2, T3> : UserControl<TModelo> where TModelo : new();
