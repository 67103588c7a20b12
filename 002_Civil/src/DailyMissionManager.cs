using System.Collections.Generic;

public enum DailyMissionState
{
	RUNNING,
	CAN_COMMIT,
}

/// <summary>
/// One daily mission: its state and progress (ProgressNum of CompletionNum).
/// </summary>
public class DailyMissionVO
{
	public int GUID;
	public DailyMissionState State;
	public int ProgressNum;
	public int CompletionNum;

	public void SetData(int guid, DailyMissionState state, int progressNum, int completionNum)
	{
		GUID = guid;
		State = state;
		ProgressNum = progressNum;
		CompletionNum = completionNum;
	}
}

/// <summary>
/// The daily-type missions of the mission replies, by mission id; a full list replaces them, an add
/// reply adds to them.
/// </summary>
public class DailyMissionManager
{
	public Dictionary<int, DailyMissionVO> DicDailyMissions = new Dictionary<int, DailyMissionVO>();

	public void Update(C2013_GC_GET_MISSIONS data)
	{
		DicDailyMissions.Clear();
		Add(data.missionList);
	}

	public void Update(C2013_GC_ADD_MISSION data)
	{
		if (data.missionAddList == null) return;
		foreach (listAddMission m in data.missionAddList)
		{
			Add(m.missionId, m.missionState, m.missionProgressList);
		}
	}

	public void Remove(int missionId)
	{
		DicDailyMissions.Remove(missionId);
	}

	private void Add(listMission[] missions)
	{
		if (missions == null) return;
		foreach (listMission m in missions)
		{
			Add(m.missionId, m.missionState, m.missionProgressList);
		}
	}

	private void Add(int id, byte state, listMissionProgress[] progress)
	{
		if (GcMissionVo.TypeOf(id) != GcMissionVo.MissionType_DAILY || state > GcMissionVo.MissionState_WAIT_SUBMIT) return;
		var vo = new DailyMissionVO();
		vo.SetData(id, state == GcMissionVo.MissionState_WAIT_SUBMIT ? DailyMissionState.CAN_COMMIT : DailyMissionState.RUNNING,
			progress.Length > 0 ? progress[0].curProgress : 0, progress.Length > 0 ? progress[0].maxProgress : 0);
		DicDailyMissions[id] = vo;
	}
}
