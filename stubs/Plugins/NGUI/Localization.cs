// Stand-in for the NGUI UI kit: text lookup by key in the language file of the game's resources.

using System;
using System.Collections.Generic;
using UnityEngine;

public static class Localization
{
    const string LanguageFile = "Localization/Chinese";

    static Dictionary<string, string> table;

    // The value of `key = value` in the language file, or the key itself when it has no line there
    // or the file is absent. A "\n" in a value stands for a line break.
    public static string Localize(string key)
    {
        if (table == null)
            table = Load();
        if (table == null || key == null)
            return key;
        string value;
        return table.TryGetValue(key, out value) ? value : key;
    }

    // Null while the file is absent, so that a later call looks again.
    static Dictionary<string, string> Load()
    {
        TextAsset file = Resources.Load(LanguageFile) as TextAsset;
        if (file == null)
            return null;
        var result = new Dictionary<string, string>();
        foreach (string line in file.text.TrimStart('\uFEFF').Split('\n'))
        {
            int eq = line.IndexOf('=');
            if (eq <= 0)
                continue;
            string key = line.Substring(0, eq).Trim();
            if (key.Length > 0)
                result[key] = line.Substring(eq + 1).Trim().Replace("\\n", "\n");
        }
        return result;
    }
}
