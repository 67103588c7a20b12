using System.Collections.Generic;

/// <summary>
/// The player's missions from the mission list reply: the current ones (with their state) and the ids
/// of the finished ones. States run accepted, waiting for submission, finished.
/// </summary>
public class GcMissionVo
{
	public const int MissionType_MAIN = 1;
	public const int MissionType_DAILY = 2;
	public const int MissionType_GROW = 3;
	public const byte MissionState_ACCEPT = 1;
	public const byte MissionState_WAIT_SUBMIT = 2;
	public const byte MissionState_FINISH = 3;

	public List<listMission> Missions = new List<listMission>();
	public List<int> FinishedIds = new List<int>();

	public void InitData(C2013_GC_GET_MISSIONS info)
	{
		Missions = new List<listMission>(info.missionList ?? new listMission[0]);
		FinishedIds.Clear();
		foreach (listFinishMission f in info.finishMissionList ?? new listFinishMission[0])
		{
			FinishedIds.Add(f.missionId);
		}
	}

	public listMission GetMissionById(int missionId)
	{
		return Missions.Find(m => m.missionId == missionId);
	}

	/// <summary>Adds the mission, or replaces the one with the same id.</summary>
	public void AddMission(listMission mission)
	{
		Missions.RemoveAll(m => m.missionId == mission.missionId);
		Missions.Add(mission);
	}

	public void AddFinishMissionById(int missionId)
	{
		if (!FinishedIds.Contains(missionId)) FinishedIds.Add(missionId);
	}

	public List<listMission> GetMissionByState(byte state)
	{
		return Missions.FindAll(m => m.missionState == state);
	}

	public List<listMission> GetMissionByTypeState(int type, byte state)
	{
		return Missions.FindAll(m => m.missionState == state && TypeOf(m.missionId) == type);
	}

	/// <summary>Whether a mission of that type has been finished.</summary>
	public bool FinishedMissionType(int type)
	{
		return FinishedIds.Exists(id => TypeOf(id) == type);
	}

	internal static int TypeOf(int missionId)
	{
		TaskData task = DATA.GetItemInFileById("task", missionId) as TaskData;
		return task == null ? 0 : task.taskType;
	}
}
