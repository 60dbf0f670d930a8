/*
 * A job, holding only an optional name.
 */
namespace Solribex.Maquina.Controladores.ModeloAplicacao.Veiculo.Trabalhos;

public class Trabalho
{
    public string? Nome { get; set; }
}
