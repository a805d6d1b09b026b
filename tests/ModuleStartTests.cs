/*
 * Checks what the module contributes at start: the feature definition providers and the data seed
 * contributors registered in the container. The providers define into a FeatureDefinitionContext
 * passed in, so a test can pre-fill the context to see how the module's feature joins a group that
 * already exists.
 */
using QuaviNia.XTime.AIStudy.Localization;
using QuaviNia.XTime.Module.Module;
using Volo.Abp.Data;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace QuaviNia.XTime.AIStudy.DomainTests;

public class ModuleStartTests : AIStudyTestBase
{
    /// <summary>
    /// Runs every registered provider against the given context and returns it, so callers can read
    /// Groups straight off the call.
    /// </summary>
    private FeatureDefinitionContext DefineFeatures(FeatureDefinitionContext context)
    {
        foreach (var provider in Get<IEnumerable<IFeatureDefinitionProvider>>())
            provider.Define(context);
        return context;
    }

    [Fact]
    public void Feature_is_defined_in_group_Module()
    {
        var feature = Assert.Single(DefineFeatures(new FeatureDefinitionContext()).Groups["Module"].Features);

        Assert.Equal("XTime.AIStudy", feature.Name);
        Assert.Equal("true", feature.DefaultValue);
        Assert.IsType<ToggleStringValueType>(feature.ValueType);
        Assert.True(feature.IsVisibleToClients);
        Assert.True(feature.IsAvailableToHost);
        Assert.Equal(LocalizableString.Create<AIStudyResource>("XTime.AIStudy"), feature.DisplayName);
    }

    [Fact]
    public void Feature_joins_a_group_Module_another_module_added()
    {
        var context = new FeatureDefinitionContext();
        // The group already exists with another feature; the provider is expected to reuse it and
        // append XTime.AIStudy after XTime.Other, not add a second Module group.
        var group = context.AddGroup("Module");
        group.AddFeature("XTime.Other");

        DefineFeatures(context);

        Assert.Same(group, Assert.Single(context.Groups).Value);
        Assert.Equal(new[] { "XTime.Other", "XTime.AIStudy" }, group.Features.Select(x => x.Name));
    }

    [Fact]
    public async Task Seed_stores_the_module_once()
    {
        // Seeding twice must still leave one module, so the second run has to find the stored
        // module and add nothing.
        foreach (var _ in new[] { 1, 2 })
            foreach (var contributor in Get<IEnumerable<IDataSeedContributor>>())
                await contributor.SeedAsync(new DataSeedContext());

        var module = Assert.Single(await Get<IModulesRepository>().GetListAsync(x => true));
        Assert.Equal("XTime.AIStudy", module.Code);
        // The stored config is the JSON of a module config whose navigation list is empty.
        Assert.Equal("{\"ClientNavigations\":[]}", module.Config);
    }
}
