// Replacement for the maker's QuaviNia.XTime.Helper: JSON, handed on to System.Text.Json.
using System.Text.Json;

namespace QuaviNia.XTime.Helper;

public static class JsonHelper
{
    public static string SerializeObject(object value) => JsonSerializer.Serialize(value);
}
