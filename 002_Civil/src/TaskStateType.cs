/// <summary>
/// A noob week task's or chest's state as the server sends it; higher sorts first (claimable, not
/// done, claimed).
/// </summary>
public enum TaskStateType
{
	Received = 0,
	UnDone = 1,
	Done = 2,
	COMPLETED = Received,
	LOCKED = UnDone,
	CAN_ACCEPT = Done,
}

/// <summary>
/// A noob week tab: the task type id that the server sends (9 is the discounted shop).
/// </summary>
public enum TaskType
{
}
