/// <summary>
/// Guide condition kinds with fixed values 0 to 4, where NOW is 0.
/// </summary>
public enum GuideConditionType
{
    NOW         = 0,
    TASK        = 1,
    LEVEL       = 2,
    GUIDE       = 3,
    BATTLE_END  = 4,
}
