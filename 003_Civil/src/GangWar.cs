/// <summary>
/// The guild war screen (its file is not in the first commit): the war map and the HUD under it, both linked to
/// this screen; the leader's command push goes on to the HUD's listeners and lights its point on the map.
/// </summary>
public class GangWar : JallavanDialogBase
{
	public GangWarBattleState BattleState;
	private GangWarMap map;

	protected override void Initialize()
	{
		base.Initialize();
		map = GetComponentInChildren<GangWarMap>(true);
		map.SetGangWar(this);
		GetComponentInChildren<GangWarMain>(true).SetGangWar(this);
		Messenger.AddListenerProtocol(C2062_GC_GANG_WAR_PUSH_LEADER_CMD.CmdKey.ToString(), OnLeaderCommand);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListenerProtocol(C2062_GC_GANG_WAR_PUSH_LEADER_CMD.CmdKey.ToString(), OnLeaderCommand);
	}

	private void OnLeaderCommand(object msg)
	{
		C2062_GC_GANG_WAR_PUSH_LEADER_CMD data = (C2062_GC_GANG_WAR_PUSH_LEADER_CMD)msg;
		Messenger.Broadcast(GangEvent.GANG_WAR_PUSH_CMD.ToString(), data);
		map.PlayAlertEffect(data.point);
	}

	public void Show(GangWarBattleState state, bool isApply) { BattleState = state; }
	public void CloseButtonClick() { Close(); }
	public void FangDa() { }
	public void Suoxiao() { }
	public void SetZhanDouJieShu() { }
	public void OpenPointPanel(object pointType, int index) { }
}
