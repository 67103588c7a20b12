/// <summary>
/// Milliseconds in a second and a minute.
/// </summary>
public static class TimeConst
{
	public const long msOfSecond = 1000;
	public const long msOfMinute = 60 * msOfSecond;
}
