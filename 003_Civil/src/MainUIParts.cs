using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The home screen's player part (MainUIPanel's "MainUIProperty"): the player's level and experience, as the
/// level messages leave them.
/// </summary>
public partial class MainUIProperty : WindowControl
{
	public override void Initialize()
	{
		Messenger.AddListener(RoleEvent.EVENT_LEVEL_CHANGE.ToString(), ShowLevel);
		Messenger.AddListener<bool>(RoleEvent.EVENT_EXP_CHANGE.ToString(), OnExpChange);
		ShowLevel();
	}

	public override void Dispose()
	{
		Messenger.RemoveListener(RoleEvent.EVENT_LEVEL_CHANGE.ToString(), ShowLevel);
		Messenger.RemoveListener<bool>(RoleEvent.EVENT_EXP_CHANGE.ToString(), OnExpChange);
	}

	private void OnExpChange(bool upgrade)
	{
		ShowLevel();
	}

	private void ShowLevel()
	{
		(Find("Label_Level") as UILabel).text = GlobalData.PlayerVo.Level.ToString();
		(Find("Label_Exp") as UILabel).text = GlobalData.PlayerVo.Exp.ToString();
	}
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

/// <summary>The home screen's recharge-gift part (MainUIButton's "RechargeGiftSmallPanel").</summary>
public class RechargeGiftSmallPanel : WindowControl
{
}

/// <summary>The home screen buttons' badge keeper, added to MainUIButton's object.</summary>
public class RedManager : MonoBehaviour
{
	public MainUIButton mainUIButton;

	public void Initialize()
	{
	}
}

/// <summary>
/// Base of a home screen button's badge: the button's "SpriteHint" child, hidden at first and
/// refreshed by OnUpdateRedTips.
/// </summary>
public class BaseRedTips : MonoBehaviour
{
	protected GameObject goHint;
	protected bool isOpen;

	protected virtual void Awake()
	{
		Transform hint = transform.Find("SpriteHint");
		goHint = hint != null ? hint.gameObject : new GameObject("SpriteHint");
		goHint.SetActive(false);
	}

	protected virtual void Start()
	{
		OnUpdateRedTips();
	}

	protected virtual void OnDestroy()
	{
	}

	protected virtual void OnUpdateRedTips()
	{
	}
}

/// <summary>The daily-mission button's badge.</summary>
public class ItemButtonDailyMission : BaseRedTips { }

/// <summary>The grow-mission button's badge: shows while grow missions wait for their rewards.</summary>
public class ItemButtonGrowMission : BaseRedTips
{
	protected override void Awake()
	{
		base.Awake();
		Messenger.AddListener(MissionEvent.EVENT_GROW_FOR_WELFARE_UPDATE.ToString(), OnUpdateRedTips);
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		Messenger.RemoveListener(MissionEvent.EVENT_GROW_FOR_WELFARE_UPDATE.ToString(), OnUpdateRedTips);
	}

	protected override void OnUpdateRedTips()
	{
		goHint.SetActive(GlobalData.GrowMissionMng.HasCanGetRewardMission);
	}
}

/// <summary>The collapse button's badge.</summary>
public class RedTipsButtonToggle : BaseRedTips { }

/// <summary>The homestead button's badge.</summary>
public class RedTipsFarm : BaseRedTips { }

/// <summary>The stone matrix button's badge.</summary>
public class RedTipsStoneMatrix : BaseRedTips { }

/// <summary>The bag button's badge.</summary>
public class BagTip : BaseRedTips { }

/// <summary>The strategos button's badge.</summary>
public class StrategosTip : BaseRedTips { }
