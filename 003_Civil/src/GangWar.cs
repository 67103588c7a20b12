/// <summary>
/// The guild war screen (its file is not in the first commit): the war map and the HUD under it, both linked to
/// this screen; the leader's command push goes on to the HUD's listeners and lights its point on the map, and the
/// in-war pushes (scene info, ranks, end time, point owner) go on to the HUD and map methods that draw them.
/// Shown on a running war the guild signed up for, it joins the war scene, whose reply puts the player's figure on
/// the map; the figure walks on the frames; the HUD's zoom buttons scale the map, and a click on the point the
/// figure stands on opens that point's panel.
/// </summary>
public class GangWar : JallavanDialogBase
{
	public GangWarBattleState BattleState;
	private GangWarMap map;
	private GangWarMain hud;

	protected override void Initialize()
	{
		base.Initialize();
		map = GetComponentInChildren<GangWarMap>(true);
		map.SetGangWar(this);
		hud = GetComponentInChildren<GangWarMain>(true);
		hud.SetGangWar(this);
		Listen(Messenger.AddListenerProtocol);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Listen(Messenger.RemoveListenerProtocol);
	}

	private void Listen(System.Action<string, ProtocolAction> add)
	{
		add(C2062_GC_GANG_WAR_PUSH_LEADER_CMD.CmdKey.ToString(), OnLeaderCommand);
		add(C2062_GC_GANG_WAR_UPDATE_SECEN_INFO.CmdKey.ToString(), OnSceneInfo);
		add(C2062_GC_GANG_WAR_PUSH_RANK.CmdKey.ToString(), OnRank);
		add(C2062_GC_GANG_WAR_END_TIME.CmdKey.ToString(), OnEndTime);
		add(C2062_GC_GANG_WAR_PUSH_POINT_CHANGE.CmdKey.ToString(), OnPointChange);
		add(C2062_GC_JOIN_GANG_WAR_SECEN.CmdKey.ToString(), OnJoin);
	}

	protected override void Update()
	{
		map.SelfCharacterUpdate();
	}

	private void OnJoin(object msg)
	{
		GlobalData.GangDataMng.gangWarInfo.SetData((C2062_GC_JOIN_GANG_WAR_SECEN)msg);
		DrawScene();
		map.SetChacterLoc();
	}

	private void OnSceneInfo(object msg)
	{
		GlobalData.GangDataMng.gangWarInfo.SetData((C2062_GC_GANG_WAR_UPDATE_SECEN_INFO)msg);
		DrawScene();
	}

	/// <summary>The scores, the points' owners and the camp's crowd as the war's sync info holds them.</summary>
	private void DrawScene()
	{
		GangWarSyncInfo info = GlobalData.GangDataMng.gangWarInfo;
		hud.SetScore(info.gangScore, info.score);
		map.SetListData(info.gangWarPointList);
		map.SetFuhuodianCount(info.characterInfo.fuhuodian, info.fuhuodianOtherCount);
	}

	private void OnRank(object msg)
	{
		GlobalData.GangDataMng.gangWarInfo.SetData((C2062_GC_GANG_WAR_PUSH_RANK)msg);
		hud.SetRankData();
	}

	private void OnEndTime(object msg) { hud.SetTimeLabel((C2062_GC_GANG_WAR_END_TIME)msg); }
	private void OnPointChange(object msg) { map.PointChangePerson((C2062_GC_GANG_WAR_PUSH_POINT_CHANGE)msg); }

	private void OnLeaderCommand(object msg)
	{
		C2062_GC_GANG_WAR_PUSH_LEADER_CMD data = (C2062_GC_GANG_WAR_PUSH_LEADER_CMD)msg;
		Messenger.Broadcast(GangEvent.GANG_WAR_PUSH_CMD.ToString(), data);
		map.PlayAlertEffect(data.point);
	}

	public void Show(GangWarBattleState state, bool isApply)
	{
		BattleState = state;
		if (state == GangWarBattleState.WAR_START && isApply)
		{
			NetService.Send(new C2062_CG_JOIN_GANG_WAR_SECEN_1005());
		}
	}

	public void CloseButtonClick() { Close(); }
	public void FangDa() { map.FangDa(); }
	public void Suoxiao() { map.Suoxiao(); }
	/// <summary>The war's countdown has run out: the map's clicks now say that the war has ended.</summary>
	public void SetZhanDouJieShu() { BattleState = GangWarBattleState.WAR_END; }

	/// <summary>
	/// index is the point's number, 1 to 5 (its map id is index + 1); the panel is told whether the point can be
	/// attacked (linked to the guild's points) and whether the guild holds it.
	/// </summary>
	public void OpenPointPanel(object pointType, int index)
	{
		GlobalData.GangDataMng.CurrentSelectPoint = index;
		GangWarPointPanel panel = WindowStack.Instance.OpenWindow(WindowResId.GangWarPointPanel, this) as GangWarPointPanel;
		panel.SetPoint((int)pointType, map.isShowAttackBtn(index + 1), map.PointList[index - 1].IsBelongMyGang());
	}
}
