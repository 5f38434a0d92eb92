namespace CheatMenu.Core;

using System.Text;
using ExiledToolkit.Web;

/// <summary>Pure functions: the label split and the page's JSON.</summary>
public static class ModTests
{
    public const string TypeName = "DevCheats";

    public sealed record Cheat(string Id, string Label, string LabelZh, string Help, string HelpZh);

    public sealed record Mod(string Guid, string Name, IReadOnlyList<Cheat> Cheats);

    /// <summary>First augment line is the label, the rest the description.</summary>
    public static (string Label, string Help) Split(string? text, string fallback)
    {
        // Only the first newline splits, so later lines stay in the description. Null text counts
        // as empty and takes the fallback label.
        var lines = (text ?? "").Split('\n', 2);
        var label = lines[0].Trim();
        if (label.Length == 0) label = fallback;
        var help = lines.Length > 1 ? lines[1].Trim() : "";
        // With no description, help repeats the label.
        return (label, help.Length > 0 ? help : label);
    }

    /// <summary>A member name with its C# words split out.</summary>
    public static string Words(string name)
    {
        var s = new StringBuilder();
        foreach (var c in name)
        {
            // Each capital after the first character becomes a space plus its lower case:
            // "GiveAllItems" gives "Give all items", and "UIScale" gives "U i scale".
            if (char.IsUpper(c) && s.Length > 0) s.Append(' ').Append(char.ToLowerInvariant(c));
            else s.Append(c);
        }
        return s.ToString();
    }

    /// <summary>What the loader embeds for the page.</summary>
    public static string Json(IEnumerable<Mod> mods) =>
        "[" + string.Join(",", mods.Where(m => m.Cheats.Count > 0).OrderBy(m => m.Name, StringComparer.OrdinalIgnoreCase)
            .Select(m => $"{{\"mod\":{JsText.Literal(m.Guid)},\"name\":{JsText.Literal(m.Name)}," +
                         $"\"cheats\":[{string.Join(",", m.Cheats.Select(c => $"{{\"id\":{JsText.Literal(c.Id)},\"l\":{JsText.Literal(c.Label)},\"zh\":{JsText.Literal(c.LabelZh)},\"d\":{JsText.Literal(c.Help)},\"dzh\":{JsText.Literal(c.HelpZh)}}}"))}]}}")) + "]";
}
