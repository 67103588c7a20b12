using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>Popups that wait their turn; a lower member goes first.</summary>
public enum UIPriority
{
	OpenCity,
	SweepReward
}

public class ActionPriority
{
	public UIPriority priority;
	public Action action;

	public ActionPriority(UIPriority priority, Action action)
	{
		this.priority = priority;
		this.action = action;
	}

	/// <summary>A popup of the owner's screen: it is dropped when the owner is gone before its turn.</summary>
	public ActionPriority(UIPriority priority, Action action, GameObject owner) : this(priority, () => { if (owner != null) action(); else SingletonMono<UIPriorityManager>.Instance.busy = false; })
	{
	}
}

/// <summary>The queue of waiting popups, in priority order (first come first within one priority).</summary>
public static class ActionPriorityList
{
	internal static readonly List<ActionPriority> list = new List<ActionPriority>();

	public static void Add(ActionPriority item)
	{
		int i = list.FindLastIndex(a => a.priority <= item.priority);
		list.Insert(i + 1, item);
	}
}

/// <summary>
/// Runs the waiting popups one at a time: when not busy it takes the first, marks itself busy and runs it;
/// the popup clears busy when it is done.
/// </summary>
public class UIPriorityManager : SingletonMono<UIPriorityManager>
{
	public bool busy;

	public int ListCount
	{
		get { return ActionPriorityList.list.Count; }
	}

	public void Reset()
	{
		ActionPriorityList.list.Clear();
		busy = false;
	}

	private void Update()
	{
		if (busy || ActionPriorityList.list.Count == 0) return;
		ActionPriority next = ActionPriorityList.list[0];
		ActionPriorityList.list.RemoveAt(0);
		busy = true;
		next.action();
	}
}
