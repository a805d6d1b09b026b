// Replacement for the maker's QuaviNia.XTime.Enum: the shared status.
namespace QuaviNia.XTime.Enum;

public enum Status
{
    Normal
}
