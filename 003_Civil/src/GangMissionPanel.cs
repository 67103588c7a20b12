/*
 * Keeps its own copy of the guild task list. The reply setters only replace or trim that copy, and
 * SetMission then draws it into pooled rows, one per task, hiding spare rows. submitTaskId carries
 * a submitted task's id from its button to MissionCompleted.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guild task screen (its file is not in the first commit): asks for the tasks when shown, lists the offered
/// tasks (name, description, contribution from the task table), refreshes the offer, accepts a task and submits
/// the accepted one. The controller hands it the replies, then SetMission redraws.
/// </summary>
public class GangMissionPanel : JallavanDialogBase
{
	private GameObject item;
	private UIGrid grid;
	/// <summary>
	/// Rows made so far, reused in order. The pool only grows, and spare rows are hidden, not
	/// destroyed.
	/// </summary>
	private List<GameObject> rows = new List<GameObject>();
	private List<listTask> tasks = new List<listTask>();
	private int submitTaskId;

	protected override void Initialize()
	{
		base.Initialize();
		item = Find("Item") as GameObject;
		grid = Find("Grid") as UIGrid;
		item.SetActive(false);
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get((Find("Button_Refresh") as UIButton).gameObject).onClick = go => GangController.Instance.CG_GANG_REFRESH_TASK();
	}

	protected override void Show()
	{
		base.Show();
		GangController.Instance.CG_GANG_TASKS();
	}

	/// <summary>
	/// Each setter copies the reply's array into a new list, so later removals leave the message
	/// untouched.
	/// </summary>
	public void SetMissionData(C2035_GC_GANG_TASKS data) { tasks = new List<listTask>(data.taskList); }

	public void RefreshMission(C2035_GC_GANG_REFRESH_TASK data) { tasks = new List<listTask>(data.taskList); }

	public void AcceptMission(C2035_GC_GANG_ACCEPT_TASK data) { tasks = new List<listTask>(data.taskList); }

	/// <summary>
	/// Removes tasks by the id saved at click time, and redraws nothing until SetMission runs.
	/// </summary>
	public void MissionCompleted(C2035_GC_GANG_SUBMIT_TASK data) { tasks.RemoveAll(t => t.taskId == submitTaskId); }

	public void ShowTip() { ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_task_done")); }

	public void SetMission()
	{
		for (int i = 0; i < tasks.Count; i++)
		{
			// A row is created only when the pool runs out. For example, 3 tasks over 5 rows reuse
			// rows 0 to 2 and hide rows 3 and 4 below.
			if (i == rows.Count)
				rows.Add(NGUITools.AddChild(grid.gameObject, item));
			GameObject row = rows[i];
			row.SetActive(true);
			listTask task = tasks[i];
			Gang_taskData data;
			// A task id missing from the table leaves data null, and the three labels empty.
			GlobalData.GangDataMng.TaskData.TryGetValue(task.taskId, out data);
			row.transform.Find("Label_Name").GetComponent<UILabel>().text = data == null ? string.Empty : data.name;
			row.transform.Find("Label_Desc").GetComponent<UILabel>().text = data == null ? string.Empty : data.des;
			row.transform.Find("Label_Cont").GetComponent<UILabel>().text = data == null ? string.Empty : data.cont.ToString();
			bool accepted = task.isAccept == 1;
			Transform button = row.transform.Find("Button_Do");
			button.Find("Label").GetComponent<UILabel>().text = LS.Str(accepted ? "gang_task_submit" : "gang_task_accept");
			// The click handler is replaced on every redraw, so a reused row's button acts on the
			// task it now shows.
			UIEventListener.Get(button.gameObject).onClick = go =>
			{
				if (accepted)
				{
					submitTaskId = task.taskId;
					GangController.Instance.CG_GANG_SUBMIT_TASK(task.taskId);
				}
				else
				{
					GangController.Instance.CG_GANG_ACCEPT_TASKS(task.taskId);
				}
			};
		}
		for (int i = tasks.Count; i < rows.Count; i++)
			rows[i].SetActive(false);
		grid.Reposition();
	}
}
