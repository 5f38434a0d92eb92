namespace CheatMenu.Core;

using System.Text;
using ExiledToolkit.Web;

/// <summary>The page's source files, stitched in the one order they run, and the style.</summary>
public static class PageBundle
{
    public const string Style = "menu.css";

    /// <summary>Data first, page boot last.</summary>
    public static readonly string[] Scripts =
    {
        "data.js", "items.js", "catalog.js", "schema.js", "gamedata.js",
        "pickers.js", "tabs.js", "refs.js", "rows.js", "zh.js", "logic.js", "page.js"
    };

    /// <summary>The stylesheet as a string and the scripts after it.</summary>
    public static string Join(Func<string, string> read)
    {
        // The stylesheet is embedded as an escaped string literal, while script files are appended
        // unescaped.
        var sb = new StringBuilder("window.__slcheatmenuCss=").Append(JsText.Literal(read(Style))).Append(";\n");
        // The newline keeps a file's last line from running into the next file.
        foreach (var f in Scripts) sb.Append(read(f)).Append('\n');
        return sb.ToString();
    }
}
