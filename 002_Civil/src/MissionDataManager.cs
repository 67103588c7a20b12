using System.Collections.Generic;

/// <summary>
/// The player's missions (GCMissionVo) and lookups into the task and dialogue tables.
/// </summary>
public class MissionDataManager
{
	public GcMissionVo GCMissionVo;

	public TaskData GetMissionById(int missionId)
	{
		return DATA.GetItemInFileById("task", missionId) as TaskData;
	}

	/// <summary>The current main mission in the list (not finished), or null.</summary>
	public listMission GetPushUpMainMission()
	{
		if (GCMissionVo == null) return null;
		return GCMissionVo.Missions.Find(m => m.missionState != GcMissionVo.MissionState_FINISH && GcMissionVo.TypeOf(m.missionId) == GcMissionVo.MissionType_MAIN);
	}

	/// <summary>The task row of the current main mission, or null.</summary>
	public TaskData GetMainMission()
	{
		listMission main = GetPushUpMainMission();
		return main == null ? null : GetMissionById(main.missionId);
	}

	/// <summary>The lines of a dialogue in their order.</summary>
	public List<DialogueData> GetDialogueById(int dialogueId)
	{
		var lines = new List<DialogueData>();
		var rows = DATA.GetItemsByFilename("dialogue") as Dictionary<int, object>;
		if (rows == null) return lines;
		foreach (object row in rows.Values)
		{
			DialogueData line = (DialogueData)row;
			if (line.dialogue_id == dialogueId) lines.Add(line);
		}
		lines.Sort((a, b) => a.index.CompareTo(b.index));
		return lines;
	}
}
