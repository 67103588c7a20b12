using UnityEngine;

/// <summary>
/// The guild war's sign-up (its file is not in the first commit), opened by the main panel for the war state:
/// shows whether the guild signed up or the sign-up is over; while it is open and the guild is not signed up its
/// button sends the application, and a successful reply shows the guild signed up.
/// </summary>
public class GangWarSignUp : JallavanDialogBase
{
	private UILabel stateLabel;
	private GameObject applyButton;
	private bool timeOut;
	private GangWarBattleState state;

	protected override void Initialize()
	{
		base.Initialize();
		stateLabel = Find("Label_State") as UILabel;
		applyButton = (Find("Button_Apply") as UIButton).gameObject;
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get(applyButton).onClick = go => NetService.Send(new C2062_CG_APPLY_GANG_WAR_1001());
		Messenger.AddListenerProtocol(C2062_GC_APPLY_GANG_WAR.CmdKey.ToString(), OnApply);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListenerProtocol(C2062_GC_APPLY_GANG_WAR.CmdKey.ToString(), OnApply);
	}

	public void SetState(bool isApply, bool timeOut, GangWarBattleState state)
	{
		this.timeOut = timeOut;
		this.state = state;
		stateLabel.text = LS.Str(isApply ? "gang_war_YiBaoMing" : timeOut ? "gang_war_BaoMingJieShu" : "gang_war_BaoMing");
		applyButton.SetActive(!isApply && !timeOut);
	}

	private void OnApply(object msg)
	{
		C2062_GC_APPLY_GANG_WAR data = (C2062_GC_APPLY_GANG_WAR)msg;
		if (ErrorInfo.Refused(data.status)) return;
		SetState(true, timeOut, state);
	}
}
