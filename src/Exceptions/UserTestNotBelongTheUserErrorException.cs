/*
 * Exception with one fixed message; it carries no test or user ids.
 */
namespace QuaviNia.XTime.AIStudy.Exceptions;

/// <summary>
/// 用户测试不属于该用户
/// </summary>
public class UserTestNotBelongTheUserErrorException : Exception
{
    public UserTestNotBelongTheUserErrorException() : base("用户测试不属于该用户")
    {
    }
}
