using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Media.Imaging;
using Avalonia.VisualTree;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.GuideConfiguracao.Apresentacao.View.MeuAplicativo;

namespace GuideConfiguracao.Tests;

public class ContainerTests
{
    [AvaloniaFact]
    public void EveryRegisteredScreenOpensWithItsTextsAndImages()
    {
        var builder = new ApresentacaoConfiguracaoGuiaContainerBuilder();
        var container = builder.Build();

        // The builder registers fourteen screens, and each one is opened from this same container.
        // Adding or removing a registration means changing this count.
        Assert.Equal(14, builder.Registrations.Count);
        foreach (var registro in builder.Registrations)
        {
            var tela = Telas.Abrir(registro.Type, container);
            Assert.True(tela.IsAttachedToVisualTree());
            // Every Image in the visual tree must hold a loaded Bitmap, so a broken asset path for
            // any screen fails here.
            Assert.All(tela.GetVisualDescendants().OfType<Image>(), imagem => Assert.IsAssignableFrom<Bitmap>(imagem.Source));
        }

        // the full language screen, not the red placeholder of the same name
        var idioma = container.GetRequiredService<ApresentacaoConfiguracaoInformacaoIdioma>();
        // "Salvar" holds because Telas sets the invariant culture, which gives the neutral
        // Portuguese texts.
        Assert.Equal("Salvar", Telas.Achar<Label>(idioma).Content);
    }
}
