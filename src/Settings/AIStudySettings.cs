/*
 * Holds the constant group name and module name strings for this module.
 */
namespace QuaviNia.XTime.AIStudy.Settings;

public static class AIStudySettings
{
    public const string GroupName = "AIStudy";
    public const string ModuleName = "XTime.AIStudy";
}
