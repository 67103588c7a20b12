/// <summary>
/// Text sides 0 to 2; NOT is another name for NONE.
/// </summary>
public enum GuideNewTextSide
{
	NONE = 0,
	LEFT = 1,
	RIGHT = 2,
	NOT = NONE,
}
