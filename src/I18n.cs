using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace jalrato
{
/// <summary>
/// The game's texts, read once from StreamingAssets/i18n.txt: tab-separated, a header line of
/// "key" and the language codes, then one key a line. A language without a column, as before one is
/// chosen, reads English, the first column.
/// </summary>
public static class I18n
{
    static readonly Dictionary<string, string[]> texts = Load();

    public static string Get(string key, string[] args)
    {
        int column = System.Array.IndexOf(texts["key"], PrefsUtils.Instance.Language);
        return string.Format(texts[key][column > 0 ? column : 1], args);
    }

    static Dictionary<string, string[]> Load()
    {
        Dictionary<string, string[]> lines = new Dictionary<string, string[]>();
        foreach (string line in File.ReadAllLines(Path.Combine(Application.streamingAssetsPath, "i18n.txt")))
        {
            string[] columns = line.Split('\t');
            lines[columns[0]] = columns;
        }
        return lines;
    }
}
}
