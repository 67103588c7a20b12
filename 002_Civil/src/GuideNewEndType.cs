/// <summary>
/// End kinds for the newer guide: NONE 0, MISSION 1, Dungeon 2.
/// </summary>
public enum GuideNewEndType
{
	NONE = 0,
	MISSION = 1,
	Dungeon = 2,
}
