// Stand-in for the maker's Solribex.Infraestrutura.Dependency (not to be had): container builders
// whose registrations are handed on to Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

/// <summary>Um serviço registrado como singleton, sob o seu tipo e, se pedido, sob as suas interfaces.</summary>
public sealed record ContainerRegistration(Type Type, IReadOnlyList<Type> Abstractions)
{
    public ContainerRegistration WithAbstractions() => this with { Abstractions = Type.GetInterfaces() };

    internal void Register(IServiceCollection services)
    {
        services.AddSingleton(Type);
        foreach (var abstraction in Abstractions)
        {
            services.AddSingleton(abstraction, provider => provider.GetRequiredService(Type));
        }
    }
}

public abstract class ContainerBuilder
{
    public abstract IReadOnlyList<ContainerRegistration> Registrations { get; }

    protected static ContainerRegistration CreateSingleton<T>() where T : class => new(typeof(T), []);

    /// <summary>Monta o container com todos os registros deste construtor.</summary>
    public IServiceProvider Build()
    {
        var services = new ServiceCollection();
        foreach (var registration in Registrations)
        {
            registration.Register(services);
        }

        return services.BuildServiceProvider();
    }
}

public class ImmutableContainerBuilder : ContainerBuilder
{
    public ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registrations) =>
        Registrations = registrations.ToArray();

    public ImmutableContainerBuilder(IEnumerable<ContainerBuilder> builders) =>
        Registrations = builders.SelectMany(builder => builder.Registrations).ToArray();

    public override IReadOnlyList<ContainerRegistration> Registrations { get; }
}
