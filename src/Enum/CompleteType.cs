namespace QuaviNia.XTime.AIStudy.Enum;

/// <summary>
/// 完成方式
/// </summary>
public enum CompleteType
{
    /// <summary>
    /// 普通
    /// </summary>
    Normal
}
