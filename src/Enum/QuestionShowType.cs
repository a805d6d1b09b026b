namespace QuaviNia.XTime.AIStudy.Enum;

/// <summary>
/// 题目展示方式
/// </summary>
public enum QuestionShowType
{
    /// <summary>
    /// 按顺序
    /// </summary>
    Order
}
