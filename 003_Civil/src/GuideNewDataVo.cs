using System.Collections.Generic;

/// <summary>One step of the new-player guide, from its "newguide" row.</summary>
public class GuideNewXmlData
{
	public int id;
	public int guideStage;
	public int guideNext;
	public bool isStageEnd;
	public string guideTarget;
	public string guideRects;
	public string guideText;
	public int guideAudio;
	public bool guideFocus;
	public bool textTop;
	public GuideNewType guideType;
	public GuideActionType guideActionType;
	public GuideNewAddListenerType guideAddListener;
	public GuideNewTextSide guideTextSide;
	public GuideNewConditionType guideConditionType;
	public string guideCondition;

	public GuideNewXmlData(NewguideData row)
	{
		id = row.id;
		guideStage = row.guideStage;
		guideNext = row.guideNext;
		isStageEnd = row.isStageEnd == 1;
		guideTarget = row.guideTarget;
		guideRects = row.guideRects;
		guideText = row.guideText;
		guideAudio = row.audio;
		guideFocus = row.focus == 1;
		textTop = row.textTop == 1;
		guideType = (GuideNewType)row.guideType;
		guideActionType = (GuideActionType)row.guideActionType;
		guideAddListener = (GuideNewAddListenerType)row.guideAddListener;
		guideTextSide = (GuideNewTextSide)row.guideTextSide;
		guideConditionType = (GuideNewConditionType)row.guideConditionType;
		guideCondition = row.guideCondition;
	}
}

/// <summary>One stage of the guide, from its "newguidestage" row: its steps run from guideStart to guideEnd.</summary>
public class GuideStageXmlData
{
	public int id;
	public int guideStart;
	public int guideEnd;
	public int preStage;
	public int nextStage;
	public GuideStageendType endStageType;
	/// <summary>The stage's first step that is not finished yet.</summary>
	public int CurStep;
	public bool isFinish;
}

/// <summary>
/// The guide's state (GlobalData.GuideNewData): the steps and stages of the tables and the ids the server
/// keeps as finished (a stage is finished with its guideEnd step). A finished step is saved at once.
/// </summary>
public class GuideNewDataVo
{
	public List<int> FinishList = new List<int>();
	public bool IsInit;
	public bool IsDoing;
	public bool IsFinding;
	public bool IsFocus;
	public int CurStep;
	public GuideStageXmlData CurStage;
	private Dictionary<int, GuideNewXmlData> steps;
	private Dictionary<int, GuideStageXmlData> stages;

	public bool IsEnd { get { return IsFinishGuide(); } }

	public Dictionary<int, GuideNewXmlData> XmlData
	{
		get
		{
			if (steps == null)
			{
				steps = new Dictionary<int, GuideNewXmlData>();
				foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("newguide")).Values)
				{
					GuideNewXmlData step = new GuideNewXmlData((NewguideData)row);
					steps[step.id] = step;
				}
			}
			return steps;
		}
	}

	private Dictionary<int, GuideStageXmlData> Stages
	{
		get
		{
			if (stages == null)
			{
				stages = new Dictionary<int, GuideStageXmlData>();
				foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("newguidestage")).Values)
				{
					NewguidestageData data = (NewguidestageData)row;
					GuideStageXmlData stage = new GuideStageXmlData { id = data.id, guideStart = data.guideStart, guideEnd = data.guideEnd, preStage = data.preStage, nextStage = data.nextStage, endStageType = (GuideStageendType)data.endStageType };
					stages[stage.id] = stage;
					UpdateStage(stage);
				}
			}
			return stages;
		}
	}

	/// <summary>The server's reply: the finished ids.</summary>
	public void InitData(listNewGuid[] finished)
	{
		FinishList.Clear();
		foreach (listNewGuid guide in finished ?? new listNewGuid[0]) FinishList.Add(guide.newGuidModelId);
		foreach (GuideStageXmlData stage in Stages.Values) UpdateStage(stage);
		IsInit = true;
	}

	private void UpdateStage(GuideStageXmlData stage)
	{
		stage.isFinish = FinishList.Contains(stage.guideEnd);
		int step = stage.guideStart;
		while (step != 0 && FinishList.Contains(step) && XmlData.ContainsKey(step)) step = XmlData[step].guideNext;
		stage.CurStep = step;
	}

	public bool IsFinishGuide()
	{
		foreach (GuideStageXmlData stage in Stages.Values) if (!stage.isFinish) return false;
		return true;
	}

	public bool IsFinishStep(int id)
	{
		return FinishList.Contains(id);
	}

	/// <summary>Unfinished stages whose previous stage is done.</summary>
	public List<GuideStageXmlData> GetUnfinishStageXmlDatas()
	{
		List<GuideStageXmlData> list = new List<GuideStageXmlData>();
		foreach (GuideStageXmlData stage in Stages.Values)
		{
			GuideStageXmlData pre;
			if (!stage.isFinish && (!Stages.TryGetValue(stage.preStage, out pre) || pre.isFinish)) list.Add(stage);
		}
		return list;
	}

	public GuideStageXmlData GetNextStage(GuideStageXmlData stage)
	{
		GuideStageXmlData next;
		return Stages.TryGetValue(stage.nextStage, out next) ? next : null;
	}

	public void SetCurStep(GuideNewXmlData step)
	{
		CurStep = step.id;
		Stages.TryGetValue(step.guideStage, out CurStage);
	}

	public void SetCurStage(GuideStageXmlData stage)
	{
		CurStage = stage;
		CurStep = stage.CurStep;
	}

	/// <summary>Moves CurStage on to the next stage and returns it.</summary>
	public GuideStageXmlData UpdateCurStage()
	{
		CurStage = GetNextStage(CurStage);
		return CurStage;
	}

	/// <summary>
	/// Saves the current step; its stage moves on to the next step, or is finished at its last step, when
	/// CurStep becomes the next stage's step (0 when none follows).
	/// </summary>
	public void FinishGuide()
	{
		if (CurStep == 0 || CurStage == null) return;
		GuideNewXmlData step = XmlData[CurStep];
		if (!IsFinishStep(CurStep)) SendFinishGuide(CurStep);
		if (step.isStageEnd || step.guideNext == 0 || step.id == CurStage.guideEnd)
		{
			FinishStage(CurStage);
			GuideStageXmlData next = GetNextStage(CurStage);
			CurStep = next == null ? 0 : next.CurStep;
		}
		else
		{
			CurStage.CurStep = CurStep = step.guideNext;
		}
	}

	public void FinishStage(GuideStageXmlData stage)
	{
		stage.isFinish = true;
		if (!IsFinishStep(stage.guideEnd)) SendFinishGuide(stage.guideEnd);
	}

	public void SendFinishGuide(int id)
	{
		FinishList.Add(id);
		NewGuideDataModel.Instance.CG_NEWGUID_SAVE(id);
	}
}
