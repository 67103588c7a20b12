using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The other guilds (its file is not in the first commit): on show it asks for them (GangController.GC_OTHER_GANGS),
/// the reply's list is drawn in a GangList, whose rows offer to switch guild; pushes add or drop a guild.
/// </summary>
public class GangOthersPanel : JallavanDialogBase
{
	private GangList gangList;
	private List<GangVo> gangs = new List<GangVo>();

	protected override void Initialize()
	{
		base.Initialize();
		gangList = ScriptManager.Instance.WrapperScriptBehaviour<GangList>(Find("GangList") as GameObject);
		gangList.Initialize();
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
	}

	protected override void Show()
	{
		base.Show();
		GangController.Instance.GC_OTHER_GANGS();
	}

	public void SetGangListData(C2035_GC_OTHER_GANGS data)
	{
		gangs = new List<GangVo>();
		foreach (listGang gang in data.gangList)
			if (gang != null) gangs.Add(GangDataManager.parseGangVo(gang));
	}

	public void ShowOther()
	{
		gangList.UpdateGangList(gangs);
	}

	public void NewGang(GangVo gang)
	{
		gangList.NewGang(gang);
	}

	public void OtherGangDissMiss(long gangId)
	{
		gangList.OtherGangDissMiss(gangId);
	}
}
