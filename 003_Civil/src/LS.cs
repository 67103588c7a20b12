using System.Collections.Generic;

/// <summary>
/// Localized strings by key, from the localization table (name to content), read on first use. A key
/// that is not there reads as itself. Init also hands Str to LSTransfer for the config rows.
/// </summary>
public class LS
{
    private static Dictionary<string, string> strings;

    public static void Init()
    {
        strings = new Dictionary<string, string>();
        Dictionary<int, object> rows = DATA.GetItemsByFilename("localization") as Dictionary<int, object>;
        foreach (object row in rows.Values)
        {
            LocalizationData data = (LocalizationData)row;
            strings[data.name] = data.content;
        }
        LSTransfer.lsGet = Str;
    }

    public static string Str(string key)
    {
        if (strings == null)
        {
            Init();
        }
        string text;
        return key != null && strings.TryGetValue(key, out text) ? text : key;
    }

    /// <summary>
    /// Str with the table's written "\n" turned into line breaks.
    /// </summary>
    public static string StrWithCharp(string key)
    {
        string text = Str(key);
        return text == null ? null : text.Replace("\\n", "\n");
    }

    public static string StrFormat(string key, params object[] args)
    {
        return string.Format(Str(key), args);
    }

    /// <summary>
    /// The strings needed before the config loads; here the tables are at hand from the start.
    /// </summary>
    public static string StrFromXml(string key)
    {
        return Str(key);
    }
}
