// Stand-in for ABP (Volo.Abp): the application factory. It walks the [DependsOn] graph of the startup module and
// registers, once per assembly, each class marked ITransientDependency or ISingletonDependency as itself and as
// its interfaces; Microsoft.Extensions.DependencyInjection does the injection. As in ABP, the ServiceProvider is
// built by Initialize().
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Volo.Abp.DependencyInjection;
using Volo.Abp.Domain.Services;
using Volo.Abp.Modularity;

namespace Volo.Abp;

public static class AbpApplicationFactory
{
    public static AbpApplication Create<TStartupModule>() where TStartupModule : AbpModule
    {
        var services = new ServiceCollection();
        AddModule(typeof(TStartupModule), services, new HashSet<Assembly>());
        return new AbpApplication(services);
    }

    private static void AddModule(Type moduleType, IServiceCollection services, HashSet<Assembly> assemblies)
    {
        foreach (var dependency in moduleType.GetCustomAttributes<DependsOnAttribute>().SelectMany(x => x.DependedTypes))
            AddModule(dependency, services, assemblies);
        if (!assemblies.Add(moduleType.Assembly))
            return;
        foreach (var type in moduleType.Assembly.GetTypes().Where(x => x.IsClass && !x.IsAbstract && !x.IsGenericTypeDefinition))
        {
            ServiceLifetime lifetime;
            if (typeof(ISingletonDependency).IsAssignableFrom(type))
                lifetime = ServiceLifetime.Singleton;
            else if (typeof(ITransientDependency).IsAssignableFrom(type))
                lifetime = ServiceLifetime.Transient;
            else
                continue;
            services.Add(new ServiceDescriptor(type, provider => Activate(provider, type), lifetime));
            // Every interface except the two markers is exposed and resolves through the class
            // registration, so a singleton is one instance under all its names; ABP by default
            // exposes only the class itself and interfaces whose name matches the class name.
            foreach (var serviceType in type.GetInterfaces().Where(x => x != typeof(ISingletonDependency) && x != typeof(ITransientDependency)))
                services.Add(new ServiceDescriptor(serviceType, provider => provider.GetRequiredService(type), lifetime));
        }
    }

    private static object Activate(IServiceProvider provider, Type type)
    {
        var instance = ActivatorUtilities.CreateInstance(provider, type);
        if (instance is DomainService domainService)
            domainService.LazyServiceProvider = provider;
        return instance;
    }
}

public class AbpApplication(IServiceCollection services)
{
    public IServiceProvider ServiceProvider { get; private set; }

    public void Initialize() => ServiceProvider = services.BuildServiceProvider();
}
