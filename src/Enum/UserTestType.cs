namespace QuaviNia.XTime.AIStudy.Enum;

/// <summary>
/// 用户测试类型
/// </summary>
public enum UserTestType
{
    /// <summary>
    /// 普通测试
    /// </summary>
    Normal
}
