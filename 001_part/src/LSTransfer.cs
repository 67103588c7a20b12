public class LSTransfer
{
	public delegate string LSGet(string name);
	/// <summary>
	/// The game's localisation (LS.Str) from the first localized getter on, so rows read while GlobalData
	/// starts (an item's name in an output) resolve too.
	/// </summary>
	static public LSGet lsGet = LS.Str;

	static public string Get(string name)
	{
		return lsGet(name);
	}
}
