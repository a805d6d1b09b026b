/*
 * Declares one on/off feature for this module under a feature group shared with other modules, and
 * reuses that group when it is already defined.
 */
using QuaviNia.XTime.AIStudy.Localization;
using Volo.Abp.Features;
using Volo.Abp.Localization;
using Volo.Abp.Validation.StringValues;

namespace QuaviNia.XTime.AIStudy.Settings
{
    internal class FeaturesDefinitionProvider : FeatureDefinitionProvider
    {
        public override void Define(IFeatureDefinitionContext context)
        {
            // Looking the group up first means a group named "Module" that is already defined is
            // reused instead of being added a second time.
            var group = context.GetGroupOrNull("Module") ??
                        context.AddGroup("Module",
                            LocalizableString.Create<AIStudyResource>("XTime.Module")
                        );
            // The default value is the string "true", so the feature is enabled unless it is
            // changed. It is visible to clients and can be set for the host.
            group.AddFeature("XTime.AIStudy", "true",
                LocalizableString.Create<AIStudyResource>("XTime.AIStudy"),
                defaultValueType: new ToggleStringValueType(), isVisibleToClients: true, isAvailableToHost: true);
        }
    }
}
