// Stand-in for ABP (Volo.Abp.Features): feature definition providers and the context the host gives them,
// which keeps the groups and their features.
using Volo.Abp.DependencyInjection;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace Volo.Abp.Features;

public interface IFeatureDefinitionProvider
{
    void Define(IFeatureDefinitionContext context);
}

public abstract class FeatureDefinitionProvider : IFeatureDefinitionProvider, ITransientDependency
{
    public abstract void Define(IFeatureDefinitionContext context);
}

public interface IFeatureDefinitionContext
{
    FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null);

    FeatureGroupDefinition GetGroupOrNull(string name);
}

public class FeatureDefinitionContext : IFeatureDefinitionContext
{
    public Dictionary<string, FeatureGroupDefinition> Groups { get; } = new();

    public FeatureGroupDefinition AddGroup(string name, LocalizableString displayName = null)
    {
        // The display name is dropped, unlike ABP, which keeps it on the group; a repeated name
        // throws ArgumentException from the dictionary, where ABP throws AbpException.
        var group = new FeatureGroupDefinition();
        Groups.Add(name, group);
        return group;
    }

    public FeatureGroupDefinition GetGroupOrNull(string name) => Groups.GetValueOrDefault(name);
}

public class FeatureGroupDefinition
{
    public List<FeatureDefinition> Features { get; } = new();

    public FeatureDefinition AddFeature(string name, string defaultValue = null, LocalizableString displayName = null,
        IStringValueType defaultValueType = null, bool isVisibleToClients = true, bool isAvailableToHost = true)
    {
        var feature = new FeatureDefinition(name, defaultValue, displayName, defaultValueType, isVisibleToClients, isAvailableToHost);
        Features.Add(feature);
        return feature;
    }
}

public record FeatureDefinition(string Name, string DefaultValue, LocalizableString DisplayName,
    IStringValueType ValueType, bool IsVisibleToClients, bool IsAvailableToHost);
