// Stand-in for the maker's base library (not to be had): the "none" type argument and the
// extension that runs a task to its end.
namespace Solribex;

/// <summary>Argumento de tipo que significa "nenhum".</summary>
public sealed class Void
{
    private Void()
    {
    }
}

public static class TaskExtensions
{
    /// <summary>Espera a tarefa terminar, na thread que chama.</summary>
    public static void WithSync(this Task task) => task.GetAwaiter().GetResult();
}
