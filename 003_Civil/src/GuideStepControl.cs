using UnityEngine;

/// <summary>
/// Runs the current step of one guide stage: the step waits for its condition (a finished step or stage, a
/// finished mission, an opened view), then finds its target (guideTarget, an object path) and has the guide
/// panel show focus, bubble and the target's click or drag.
/// </summary>
public class GuideStepControl : MonoBehaviour
{
	private GuideNewXmlData step;
	private GuidePanel panel;
	private GuideStageControl stage;
	private string openedView;
	private bool listening;

	public bool IsDoing { get; private set; }

	public void Initialize()
	{
		listening = true;
	}

	public void InitStep(GuideNewXmlData xmlData, GuidePanel parPanel, GuideStageControl stageControl)
	{
		step = xmlData;
		panel = parPanel;
		stage = stageControl;
		IsDoing = false;
	}

	public bool CheckGuideCondition()
	{
		if (step == null) return false;
		switch (step.guideConditionType)
		{
			case GuideNewConditionType.GUIDE_STEP:
				return GlobalData.GuideNewData.IsFinishStep(int.Parse(step.guideCondition));
			case GuideNewConditionType.MISSION:
				return GlobalData.MissionDataMng.GCMissionVo.FinishedIds.Contains(int.Parse(step.guideCondition));
			case GuideNewConditionType.VIEW_ACTIVITY:
				return openedView == step.guideCondition;
			default:
				return true;
		}
	}

	/// <summary>
	/// Without an active target the guide keeps looking (IsFinding) until an event checks again.
	/// </summary>
	public void DoGuide()
	{
		GameObject target = GameObject.Find(step.guideTarget.Split(':')[0]);
		if (target == null || !target.activeInHierarchy)
		{
			GlobalData.GuideNewData.IsFinding = true;
			return;
		}
		IsDoing = true;
		panel.ShowGuideEffect(0, step.guideRects.Split(':').Length, target.transform, step);
	}

	public void OpenView(string viewName)
	{
		if (!listening) return;
		openedView = viewName;
		stage.DoGuide();
	}

	public void RemoveWindowListener()
	{
		listening = false;
	}
}

/// <summary>
/// Brings the guide's target above the locked input (layer 20): a click on it, or the end of a drag from it,
/// finishes the step, unless the step ends by an event of its own (a camera move, a listened change).
/// </summary>
public class NewGuideViewControl : MonoBehaviour
{
	public GuidePanel ParPanel;

	public void CopyClickObject(Transform target, bool isFree)
	{
		Hook(target, false);
	}

	public void CopyDragObject(Transform target, bool isFree)
	{
		Hook(target, true);
	}

	private void Hook(Transform target, bool drag)
	{
		GuideTargetHook hook = NGUITools.AddMissingComponent<GuideTargetHook>(target.gameObject);
		hook.view = this;
		hook.drag = drag;
		hook.step = GlobalData.GuideNewData.CurStep;
		hook.layer = target.gameObject.layer;
		target.gameObject.layer = 20;
	}

	public void Done(GuideTargetHook hook)
	{
		hook.gameObject.layer = hook.layer;
		Destroy(hook);
		GuideNewXmlData step;
		if (GlobalData.GuideNewData.CurStep != hook.step || !GlobalData.GuideNewData.XmlData.TryGetValue(hook.step, out step)) return;
		if (step.guideActionType != GuideActionType.MOVE_CAMERA && step.guideAddListener == GuideNewAddListenerType.NONE)
		{
			ParPanel.OnFinishNewGuideStep();
		}
	}
}

public class GuideTargetHook : MonoBehaviour
{
	public NewGuideViewControl view;
	public bool drag;
	public int step;
	public int layer;

	void OnClick()
	{
		if (!drag) view.Done(this);
	}

	void OnDragEnd()
	{
		if (drag) view.Done(this);
	}
}
