/// <summary>
/// Fills a server text template: each "{paramKey}" in the text becomes its paramValue.
/// </summary>
public static class GameTextResolve
{
	public static string TextParseKey(string text, mapTextParams[] textParams)
	{
		if (text == null || textParams == null)
		{
			return text;
		}
		foreach (mapTextParams p in textParams)
		{
			if (p != null && p.paramKey != null)
			{
				text = text.Replace("{" + p.paramKey + "}", p.paramValue);
			}
		}
		return text;
	}
}
