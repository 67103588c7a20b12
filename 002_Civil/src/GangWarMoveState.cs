/// <summary>
/// Move states, implicitly 0 to 3, with Idle last; none has an alias.
/// </summary>
public enum GangWarMoveState
{
	WaitForMoveResponse,
	Moving,
	WaitForEnterResponse,
	Idle,
}
