namespace QuaviNia.XTime.AIStudy.Localization;

/// <summary>
/// AI学习模块 本地化资源
/// </summary>
public class AIStudyResource
{
}
