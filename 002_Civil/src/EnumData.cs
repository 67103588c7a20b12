/// <summary>
/// Shared codes: a reply's status (0 is success, as every reply handler reads it).
/// </summary>
public static class EnumData
{
	public enum ERROR_CODE
	{
		ERROR_SUCCESS = 0,
	}
}
