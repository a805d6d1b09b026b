namespace QuaviNia.XTime.AIStudy.Enum;

/// <summary>
/// 选项展示方式
/// </summary>
public enum ItemShowType
{
    /// <summary>
    /// 按顺序
    /// </summary>
    Order
}
