using System;
using System.Collections;
using UnityEngine;

public partial class GameBehaviourUtils
{
	/// <summary>Runs the action once, the given seconds from now.</summary>
	public void DelayAction(Action action, float seconds)
	{
		StartCoroutine(Delay(action, seconds));
	}

	IEnumerator Delay(Action action, float seconds)
	{
		yield return new WaitForSeconds(seconds);
		action();
	}
}
