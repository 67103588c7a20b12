using System.Collections.Generic;

/// <summary>
/// The sensitive-word filter of typed texts (chat, names). Words come in through AddNewWord.
/// </summary>
public static class ChatFiltler
{
	static readonly List<string> words = new List<string>();

	public static void AddNewWord(string word)
	{
		if (!string.IsNullOrEmpty(word) && !words.Contains(word)) words.Add(word);
	}

	public static bool HasSensitiveWord(string text)
	{
		return words.Exists(w => text.Contains(w));
	}

	/// <summary>
	/// Every sensitive word of text becomes one replace string a character. The other arguments are the
	/// callers' filter options, which this filter has no use for.
	/// </summary>
	public static void filter(string text, out string result, int mode, bool option1, bool option2, string replace)
	{
		result = text;
		foreach (string w in words)
		{
			result = result.Replace(w, new System.Text.StringBuilder().Insert(0, replace, w.Length).ToString());
		}
	}
}
