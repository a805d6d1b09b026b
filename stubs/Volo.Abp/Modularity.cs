// Stand-in for ABP (Volo.Abp.Modularity): modules and their dependencies, read by AbpApplicationFactory.
namespace Volo.Abp.Modularity;

public abstract class AbpModule
{
}

[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
public class DependsOnAttribute(params Type[] dependedTypes) : Attribute
{
    public Type[] DependedTypes { get; } = dependedTypes;
}
