using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

public class StringTableTests
{
    [Fact]
    public void AnIdWithNoTextIsAnErrorNamingTheId()
    {
        var error = Assert.Throws<KeyNotFoundException>(() => StringTable.aij(-1));
        Assert.Contains("-1", error.Message);
    }

    [Fact]
    public void EveryIdTheBuiltFilesCallHasAText()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!File.Exists(Path.Combine(root, "eSIMILAR.csproj")))
            root = Path.GetDirectoryName(root);
        var compiled = Regex.Matches(File.ReadAllText(Path.Combine(root, "eSIMILAR.csproj")), "<Compile Include=\"([^\"]+)\"")
            .Cast<Match>().Select(m => Path.Combine(root, m.Groups[1].Value));
        var missing = compiled.SelectMany(file => Regex.Matches(File.ReadAllText(file), @"StringTable\.(?:aij|Get|GetString)\(\s*(-?\d+)\s*\)").Cast<Match>())
            .Select(m => int.Parse(m.Groups[1].Value)).Distinct()
            .Where(id => { try { return StringTable.Get(id) == null; } catch (KeyNotFoundException) { return true; } })
            .ToList();
        Assert.Empty(missing);
    }
}
