/// <summary>
/// Guide step kinds with explicit values 0 to 6 and no aliases.
/// </summary>
public enum GuideType
{
    TALK = 0, 
    PICTURE = 1,
    GUIDE = 2,
    OPEN = 3,
    FIGHT = 4,
    AWARD = 5,
    MOVE_CAMERA = 6,
}
