/// <summary>
/// A grow mission's state: in progress, waiting to be claimed (on the list), claimable (just reached).
/// </summary>
public enum GrowMissionState
{
	UN_GET,
	GETTING,
	CAN_REWARD,
}
