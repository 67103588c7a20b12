/// <summary>
/// The analytics events that the game reports to the sign-in SDK (activities, chat, missions, stages).
/// No analytics service stands in here, so they are dropped.
/// </summary>
public static class SDKLogData
{
	public static void ActStart(int type, string name) { }
	public static void ActCompleted(int type, string name) { }
	public static void ActFailed(int type, string name) { }
	public static void ActCancel(int type, string name) { }
	public static void Chat(string msg, int channel) { }
	public static void MissionStart(int missionId) { }
	public static void MissionCompleted(int missionId) { }
	public static void StageStart(int stageId, SDKLogStageType type) { }
	public static void StageCompleted(int stageId, SDKLogStageType type) { }
	public static void StageFailed(int stageId, SDKLogStageType type) { }
}

/// <summary>
/// The names of the activity types that SDKLogData reports; the type number stands for its name.
/// </summary>
public static class SDKActLogType
{
	public static string GetNameByType(int type)
	{
		return type.ToString();
	}
}
