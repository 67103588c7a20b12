public class LSTransfer
{
	public delegate string LSGet(string name);
	/// <summary>
	/// Must be assigned before any localized getter runs, since invoking a null delegate throws.
	/// </summary>
	static public LSGet lsGet;

	static public string Get(string name)
	{
		return lsGet(name);
	}
}
