using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A capture point's panel (its file is not in the first commit), opened by the war screen on the point the
/// player's figure stands on (GangDataManager.CurrentSelectPoint): asks for the point's info (the players of both
/// sides there, GangWarPlayerItem rows) and its progress; the attack, offered on points linked to the guild's,
/// starts a fight and the panel shows the matching time until the fight or a failure; the players' state pushes
/// redraw their rows. The leader's command button sends his command on this point (1 on a point the guild holds,
/// else 0), and the reply closes the panel.
/// </summary>
public class GangWarPointPanel : JallavanDialogBase
{
	public long MatchServerTime;
	private int command;
	private bool canAttack;
	private bool matching;
	private GameObject attackButton;
	private GameObject commandButton;
	private UILabel matchLabel;
	private UILabel progressLabel;
	private GameObject item;
	private UIGrid myGrid;
	private UIGrid enemyGrid;
	private List<ListGangWarMember> members = new List<ListGangWarMember>();
	private List<ListGangWarMember> enemies = new List<ListGangWarMember>();
	private Callback commanded;

	protected override void Initialize()
	{
		base.Initialize();
		attackButton = (Find("Button_Attack") as UIButton).gameObject;
		commandButton = (Find("Button_Command") as UIButton).gameObject;
		matchLabel = Find("Label_Matching") as UILabel;
		progressLabel = Find("Label_Progress") as UILabel;
		item = Find("PlayerItem") as GameObject;
		myGrid = Find("Grid_My") as UIGrid;
		enemyGrid = Find("Grid_Enemy") as UIGrid;
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get(attackButton).onClick = go => GangController.CG_GANG_WAR_START_FIGHT();
		UIEventListener.Get(commandButton).onClick = go => GangController.Instance.CG_GANG_WAR_LEADER_COMMAND(command, GlobalData.GangDataMng.CurrentSelectPoint);
		commanded = Close;
		Messenger.AddListener(GangEvent.GANGWAR_LEADER_COMMAND.ToString(), commanded);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListener(GangEvent.GANGWAR_LEADER_COMMAND.ToString(), commanded);
	}

	protected override void Show()
	{
		base.Show();
		GangController.Instance.CG_GANG_WAR_GET_POINT_INFO();
		GangController.Instance.CG_GANG_WAR_GET_POINT_PROGRESS();
	}

	protected override void Update()
	{
		if (matching)
		{
			matchLabel.text = LS.StrFormat("gang_war_PiPeiZhong", (TimeManager.Instance.ServerTimeNow - MatchServerTime) / 1000);
		}
	}

	public void SetPoint(int pointType, bool attack, bool isMine)
	{
		int point = GlobalData.GangDataMng.CurrentSelectPoint;
		Gang_war_pointData data = DATA.GetItemInFileById("gang_war_point", point + 1) as Gang_war_pointData;
		(Find("Label_Name") as UILabel).text = LS.Str(data.name);
		(Find("Sprite_Point") as UISprite).spriteName = "gang_war_point_" + pointType;
		canAttack = attack;
		command = isMine ? 1 : 0;
		commandButton.SetActive(GlobalData.GangDataMng.IsChairman());
		SetStateReady();
	}

	public void GangWarGetPointInfo(C2062_GC_GANG_WAR_GET_POINT_INFO data)
	{
		members = new List<ListGangWarMember>(data.memberList);
		enemies = new List<ListGangWarMember>(data.enemyList);
		ShowMembers();
	}

	public void GangWarGetPointProgress(C2062_GC_GANG_WAR_GET_POINT_PROGRESS data)
	{
		progressLabel.text = data.progress + "/" + data.maxProgress;
	}

	public void GangWarPushState(C2062_GC_GANG_WAR_PUSH_STATE data)
	{
		ListGangWarMember member = members.Find(m => m.playerId == data.playerId) ?? enemies.Find(m => m.playerId == data.playerId);
		if (member != null)
		{
			member.state = data.state;
			ShowMembers();
		}
	}

	public void SetStateReady()
	{
		matching = false;
		attackButton.SetActive(canAttack);
		matchLabel.gameObject.SetActive(false);
	}

	public void SetStatePiPeiZhong()
	{
		matching = true;
		attackButton.SetActive(false);
		matchLabel.gameObject.SetActive(true);
	}

	private void ShowMembers()
	{
		Fill(myGrid, members);
		Fill(enemyGrid, enemies);
	}

	private void Fill(UIGrid grid, List<ListGangWarMember> list)
	{
		Transform rows = grid.transform;
		for (int i = 0; i < list.Count; i++)
		{
			GameObject row = i < rows.childCount ? rows.GetChild(i).gameObject : NGUITools.AddChild(grid.gameObject, item);
			row.SetActive(true);
			row.GetComponent<GangWarPlayerItem>().SetData(list[i]);
		}
		for (int i = list.Count; i < rows.childCount; i++)
			rows.GetChild(i).gameObject.SetActive(false);
		grid.Reposition();
	}
}
