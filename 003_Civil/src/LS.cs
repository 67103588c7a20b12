using System.Collections.Generic;

/// <summary>
/// Localized strings by key. The start fills the table from the localization rows; a key that is
/// not there reads as itself.
/// </summary>
public class LS
{
    private static Dictionary<string, string> strings = new Dictionary<string, string>();

    public static string Str(string key)
    {
        string text;
        return strings.TryGetValue(key, out text) ? text : key;
    }
}
