// Stands in for ExiledToolkit.Web, which no registry here serves: only the member this library calls.
namespace ExiledToolkit.Web;

using System.Text.Json;

/// <summary>Strings written as script literals.</summary>
public static class JsText
{
    /// <summary>The string as a double-quoted literal, valid as JSON and as JavaScript.</summary>
    public static string Literal(string s) => JsonSerializer.Serialize(s);
}
