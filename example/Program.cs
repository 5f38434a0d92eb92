namespace CheatMenu.Core.Example;

/// <summary>Prints the bundle of the page files in DIR, then the JSON of one mod of MEMBER TEXT pairs.</summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Console.Write(PageBundle.Join(name => File.ReadAllText(Path.Combine(args[0], name))));
        var cheats = new List<ModTests.Cheat>();
        for (var i = 1; i + 1 < args.Length; i += 2)
        {
            // With no Chinese text given, the zh fields repeat the label and help.
            var (label, help) = ModTests.Split(args[i + 1], ModTests.Words(args[i]));
            cheats.Add(new ModTests.Cheat(args[i], label, label, help, help));
        }
        Console.WriteLine(ModTests.Json(new[] { new ModTests.Mod("example", "Example", cheats) }));
    }
}
