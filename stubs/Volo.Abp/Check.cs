// Stand-in for ABP (Volo.Abp): argument checks.
namespace Volo.Abp;

public static class Check
{
    public static T NotNull<T>(T value, string parameterName)
    {
        return value ?? throw new ArgumentNullException(parameterName);
    }
}
