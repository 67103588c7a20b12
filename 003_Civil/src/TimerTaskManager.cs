using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A callback registered with TimerTaskManager. IsFinish turns true once a one-shot task has run or
/// the task is unregistered.
/// </summary>
public class TimerTask
{
	internal Action action;
	internal float interval;
	internal float due;
	internal bool loop;

	public bool IsFinish { get; internal set; }
}

/// <summary>
/// Runs registered callbacks on the frame loop, by game time (Time.time): Register runs one once after
/// its delay, RegisterLoop every interval until UnRegister. A task runs at most once a frame.
/// </summary>
public class TimerTaskManager : SingletonMono<TimerTaskManager>
{
	private readonly List<TimerTask> tasks = new List<TimerTask>();

	public TimerTask Register(Action action, float delay)
	{
		return Add(action, delay, false);
	}

	public TimerTask RegisterLoop(Action action, float interval)
	{
		return Add(action, interval, true);
	}

	/// <summary>
	/// Null and already finished tasks are ignored.
	/// </summary>
	public void UnRegister(TimerTask task)
	{
		if (task == null)
		{
			return;
		}
		task.IsFinish = true;
		tasks.Remove(task);
	}

	private TimerTask Add(Action action, float interval, bool loop)
	{
		TimerTask task = new TimerTask { action = action, interval = interval, due = Time.time + interval, loop = loop };
		tasks.Add(task);
		return task;
	}

	private void Update()
	{
		foreach (TimerTask task in tasks.ToArray())
		{
			if (task.IsFinish || Time.time < task.due)
			{
				continue;
			}
			if (task.loop)
			{
				task.due += task.interval;
			}
			else
			{
				UnRegister(task);
			}
			try
			{
				task.action();
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
		}
	}
}
