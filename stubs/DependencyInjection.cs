// Small replacement for the Moonlit.DependencyInjection library: only the members this project calls.
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;

namespace Moonlit.DependencyInjection;

/// <summary>
/// Marks a class to be registered as transient, as each interface it implements.
/// </summary>
public interface ITransientDependency
{
}

/// <summary>
/// Marks a class to be registered as scoped, as each interface it implements.
/// </summary>
public interface IScopedDependency
{
}

public static class DependencyServiceCollectionExtensions
{
    /// <summary>
    /// Registers every marked class of the assembly as the interfaces it implements, markers aside.
    /// </summary>
    public static IServiceCollection AddDependencies(this IServiceCollection services, Assembly assembly)
    {
        foreach (var type in assembly.GetTypes().Where(t => t.IsClass && !t.IsAbstract))
        {
            var lifetime = typeof(IScopedDependency).IsAssignableFrom(type) ? ServiceLifetime.Scoped
                : typeof(ITransientDependency).IsAssignableFrom(type) ? ServiceLifetime.Transient
                : (ServiceLifetime?)null;
            if (lifetime == null) continue;
            foreach (var service in type.GetInterfaces().Where(i => i != typeof(IScopedDependency) && i != typeof(ITransientDependency)))
            {
                services.Add(new ServiceDescriptor(service, type, lifetime.Value));
            }
        }
        return services;
    }
}
