namespace QuaviNia.XTime.AIStudy.Enum;

/// <summary>
/// 测试类型
/// </summary>
public enum TestType
{
    /// <summary>
    /// 普通测试
    /// </summary>
    Normal
}
