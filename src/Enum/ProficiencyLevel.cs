namespace QuaviNia.XTime.AIStudy.Enum;

/// <summary>
/// 水平级别
/// </summary>
public enum ProficiencyLevel
{
    /// <summary>
    /// 入门
    /// </summary>
    Beginner
}
