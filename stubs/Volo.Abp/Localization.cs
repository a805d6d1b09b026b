// Stand-in for ABP (Volo.Abp.Localization): a name in a localization resource.
namespace Volo.Abp.Localization;

/// <summary>
/// As a record, equal resource and name compare equal. ABP's LocalizableString is a class without
/// this equality.
/// </summary>
public record LocalizableString(Type ResourceType, string Name)
{
    public static LocalizableString Create<TResource>(string name) => new(typeof(TResource), name);
}
