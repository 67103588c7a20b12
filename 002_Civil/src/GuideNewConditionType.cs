/// <summary>
/// Condition kinds for the newer guide, from NONE (0) to FINISH_FIGHT (5).
/// </summary>
public enum GuideNewConditionType
{
	NONE = 0,
	GUIDE_STEP = 1,
	GUIDE_STAGE = 2,
	MISSION = 3,
	VIEW_ACTIVITY = 4,
	FINISH_FIGHT = 5,
}
