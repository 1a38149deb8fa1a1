using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

// Every literal of the program: one id, one text, read once from the embedded StringTable.txt
// (one "id<TAB>text" line each, with \n, \t and \\ escapes).
public static class StringTable
{
    private static readonly Dictionary<int, string> texts = LoadTexts();

    private static Dictionary<int, string> LoadTexts()
    {
        var table = new Dictionary<int, string>();
        using (Stream stream = typeof(StringTable).Assembly.GetManifestResourceStream("StringTable.txt"))
        using (var reader = new StreamReader(stream, Encoding.UTF8))
        {
            string line;
            while ((line = reader.ReadLine()) != null)
            {
                int tab = line.IndexOf('\t');
                if (tab > 0)
                    table[int.Parse(line.Substring(0, tab))] = Unescape(line.Substring(tab + 1));
            }
        }
        return table;
    }

    private static string Unescape(string text)
    {
        if (text.IndexOf('\\') < 0)
            return text;
        var result = new StringBuilder(text.Length);
        for (int i = 0; i < text.Length; i++)
        {
            char c = text[i];
            if (c == '\\' && i + 1 < text.Length)
            {
                char next = text[++i];
                result.Append(next == 'n' ? '\n' : next == 't' ? '\t' : next == 'r' ? '\r' : next);
            }
            else
                result.Append(c);
        }
        return result.ToString();
    }

    public static string aij(int id)
    {
        string text;
        if (!texts.TryGetValue(id, out text))
            throw new KeyNotFoundException("StringTable has no text for id " + id);
        return text;
    }

    public static string Get(int id) { return aij(id); }

    public static string GetString(int id) { return aij(id); }
}
