/// <summary>
/// Guide mode: FORCE is 0 and FREE is 1.
/// </summary>
public enum GuideNewType
{
	FORCE = 0,
	FREE = 1,
}
