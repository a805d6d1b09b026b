// Stand-in for ABP (Volo.Abp.Settings): setting definition providers.
using Volo.Abp.DependencyInjection;

namespace Volo.Abp.Settings;

/// <summary>
/// Empty here, while ABP's context can add and look up settings.
/// </summary>
public interface ISettingDefinitionContext
{
}

public abstract class SettingDefinitionProvider : ITransientDependency
{
    public abstract void Define(ISettingDefinitionContext context);
}
