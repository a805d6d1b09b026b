/*
 * Registers no settings for this module; the Define override leaves the context unchanged.
 */
using Volo.Abp.Settings;

namespace QuaviNia.XTime.AIStudy.Settings;

public class AIStudySettingDefinitionProvider : SettingDefinitionProvider
{
    public override void Define(ISettingDefinitionContext context)
    {
    }
}
