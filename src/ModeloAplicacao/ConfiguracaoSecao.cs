using Solribex.Mathematics.Model.Dimensions.Length;

namespace Solribex.Maquina.Controladores.ModeloAplicacao;

/// <summary>Uma seção da barra de aplicação.</summary>
public class ConfiguracaoSecao
{
    public Metre Largura { get; set; }
}
