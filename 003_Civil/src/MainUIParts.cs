using System.Collections.Generic;
using UnityEngine;

/// <summary>The home screen's player part (MainUIPanel's "MainUIProperty").</summary>
public class MainUIProperty : WindowControl
{
}

/// <summary>The home screen's function-open notice part (MainUIPanel's "MainUIFunctionOpen").</summary>
public class FunctionOpen : WindowControl
{
}

/// <summary>
/// The home screen's tooltip part: ShowCommonBroadcastScroll shows a broadcast line (chat's system and
/// quick messages) on "BroadcastScroll" for a few seconds; the latest line replaces the one showing.
/// </summary>
public class MainUITooltip : WindowControl
{
	private GameObject scroll;

	public override void Initialize()
	{
		scroll = Find("BroadcastScroll") as GameObject;
		scroll.SetActive(false);
	}

	public void ShowCommonBroadcastScroll(string msg, int priority)
	{
		(Find("BroadcastScroll/Label") as UILabel).text = msg;
		scroll.SetActive(true);
		CancelInvoke("HideBroadcast");
		Invoke("HideBroadcast", 8f);
	}

	private void HideBroadcast()
	{
		scroll.SetActive(false);
	}
}

/// <summary>
/// The home screen's listener on the window stack. BigmapModels holds the big map's models that the
/// screens hide; the main UI clears it when it goes.
/// </summary>
public class MainUIWindowListener : IWindowListener
{
	public static List<GameObject> BigmapModels = new List<GameObject>();

	public void OnOpenWindow(WindowBase window)
	{
	}

	public void OnCloseWindow(WindowBase window)
	{
	}
}
