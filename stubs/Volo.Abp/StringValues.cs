// Stand-in for ABP (Volo.Abp.Validation.StringValues): the value types of a feature.
namespace Volo.Abp.Validation.StringValues;

public interface IStringValueType
{
}

public class ToggleStringValueType : IStringValueType
{
}
