/*
 * Checks the helpers that turn mods into a cheat menu: splitting text into label and help, spacing
 * member names, writing mods as JSON, and bundling a style sheet with scripts into one string.
 */
namespace CheatMenu.Core.Tests;

using System.Text.Json;
using Xunit;

/// <summary>Each job as the loader calls it, and the branches it rests on.</summary>
public class CoreTests
{
    /// <summary>
    /// A null or blank first line falls back to the given label, and a single line serves as both
    /// label and help. Lines after the first stay joined as help, so "Label\nline two\nline three"
    /// gives help "line two\nline three".
    /// </summary>
    [Theory]
    [InlineData("Give gold\nAdds 100 gold", "Give gold", "Adds 100 gold")]
    [InlineData(null, "Fallback", "Fallback")]
    [InlineData("  \nOnly help", "Fallback", "Only help")]
    [InlineData("Label only", "Label only", "Label only")]
    [InlineData("Label\nline two\nline three", "Label", "line two\nline three")]
    public void SplitTakesFirstLineAsLabel(string? text, string label, string help) =>
        Assert.Equal((label, help), ModTests.Split(text, "Fallback"));

    [Fact]
    public void WordsSplitsMemberName() => Assert.Equal("Give all items", ModTests.Words("GiveAllItems"));

    [Fact]
    public void JsonReadsBackEveryField()
    {
        // A quote, a newline, non-ASCII characters and a backslash must all survive the JSON round
        // trip unchanged.
        var label = "Say \"hi\"\n\u7ed9\u91d1\u5e01 \\";
        var mods = new[] { new ModTests.Mod("g1", "Mod", new[] { new ModTests.Cheat("c1", label, "zh", "d", "dzh") }) };
        var mod = JsonDocument.Parse(ModTests.Json(mods)).RootElement[0];
        Assert.Equal("g1", mod.GetProperty("mod").GetString());
        Assert.Equal("Mod", mod.GetProperty("name").GetString());
        var cheat = mod.GetProperty("cheats")[0];
        Assert.Equal(new[] { "c1", label, "zh", "d", "dzh" },
            new[] { "id", "l", "zh", "d", "dzh" }.Select(k => cheat.GetProperty(k).GetString()));
    }

    [Fact]
    public void JsonDropsModsWithoutCheatsAndOrdersByNameIgnoringCase()
    {
        var cheat = new ModTests.Cheat("c", "l", "l", "d", "d");
        var mods = new[]
        {
            new ModTests.Mod("1", "beta", new[] { cheat }),
            new ModTests.Mod("2", "Empty", Array.Empty<ModTests.Cheat>()),
            new ModTests.Mod("3", "Alpha", new[] { cheat }),
        };
        // "Empty" has no cheats and is dropped, and "Alpha" sorts before "beta" only when case is
        // ignored.
        var names = JsonDocument.Parse(ModTests.Json(mods)).RootElement.EnumerateArray()
            .Select(m => m.GetProperty("name").GetString());
        Assert.Equal(new[] { "Alpha", "beta" }, names);
    }

    [Fact]
    public void JoinEmbedsStyleThenScriptsInOrder()
    {
        var css = "a::after { content: \"\\\"\" }\n";
        var bundle = PageBundle.Join(f => f == PageBundle.Style ? css : "// " + f);
        const string head = "window.__slcheatmenuCss=";
        Assert.StartsWith(head, bundle);
        // The style's newline is escaped inside the JSON string, so the first ";\n" marks the end
        // of the assignment.
        var end = bundle.IndexOf(";\n", StringComparison.Ordinal);
        Assert.Equal(css, JsonSerializer.Deserialize<string>(bundle[head.Length..end]));
        // Each script follows in Scripts order and ends with its own newline.
        Assert.Equal(string.Concat(PageBundle.Scripts.Select(f => "// " + f + "\n")), bundle[(end + 2)..]);
    }
}
