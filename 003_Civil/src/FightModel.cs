/*
 * Runs the client's network side of a battle. Init registers handlers for battle messages and
 * hooks Messenger events, so that UI actions such as card use, skill use, surrender and guide
 * completion become server requests. Setup is coordinated through flags on GlobalData.
 * GC_FIGHT_INIT clears old battle data and loads the war scene. GC_FIGHT_INIT_END marks the server
 * as initialized and calls ReqHandclasp if the client is already ready. GC_BEGIN_FIGHT starts the
 * clock and raises BATTLE_START. Results go through FightEnd, and guideId holds a guide that is
 * waiting until it can be shown.
 */
using Divine;
using UnityEngine;
using DataModel;
using Engine.Network;
using System.Collections.Generic;
using Engine.Utility;
using System;
using Civil;
using System.Security;
using Civil.Const;
using System.Diagnostics;

public class FightModel
{
	/// <summary>
	/// The skill script is created here, and guideId starts at -1, meaning no guide is pending.
	/// </summary>
	private FightModel ()
	{
		fss = new FightSkillScript ();
		guideId = -1;
	}

	public static readonly FightModel Instance = new FightModel ();

	public FightSkillScript fss;
	/// <summary>
	/// guideId can only be set inside this class. Any value of zero or below means no guide is
	/// pending.
	/// </summary>
	public int guideId{
		private set;
		get;
	}

	/// <summary>
	/// Maps guide id to guide text. It stays null until the first lookup, when LoadGuideInfo fills
	/// it from guide.xml.
	/// </summary>
	private Dictionary<int, string> guideDictionary;

	public void Init()
    {
        // The skill script is initialized before any message handler is registered.
        fss.Init();

		NetService.Add(20041001, GC_FIGHT_INIT);
        NetService.Add(20041021, GC_INIT_GENERAL);
        NetService.Add(20041019, GC_INIT_CARDS);
        NetService.Add(20041020, GC_ADD_CARDS);
        NetService.Add(20041023, GC_UPDATE_PROVISION);
        NetService.Add(20041002, GC_ADD_CONTROL);
        NetService.Add(20041032, GC_FIGHT_INIT_END);
	    NetService.Add(20041029, GC_BEGIN_FIGHT);
        NetService.Add(20041025, GC_SURRENDER);
        NetService.Add(20041066, GC_PLAYER_RESULT_FIGHT);
        NetService.Add(20041058, GC_BATTLE_ING_ABNORMAL);
        NetService.Add(20041077, GC_FOOD_USE);
        //敌方的数据
        NetService.Add(20041039, GC_ENEMY_GENERAL);
        NetService.Add(20041040, GC_ENEMY_SKILL);
        NetService.Add(20041041, GC_ENEMY_CARD);
        NetService.Add(20041042, GC_TROOP_DIALOG);
        NetService.Add(20041043, GC_FRIEND_EMBATTLE);
        NetService.Add(20041044, GC_GUIDANCE_START);
        NetService.Add(20041046, GC_GUIDANCE_END);
        NetService.Add(20041047, GC_BETRAY);
        NetService.Add(20041048, GC_UPDATE_WAVE);
        NetService.Add(20041051, GC_SEND_MESSAGE);
        NetService.Add(20010134, GC_FIGHT_DROPS);
        NetService.Add(20061024, GC_PVP_FINISH);
		NetService.Add(20041061, GC_BATTLE_TIP);
		// The card-use reply is forwarded as USE_CARD_REF with its status and cardId. The payload
		// is cast once for each value.
		NetService.Add(20041007, val => Messenger.Broadcast(BattleEvent.USE_CARD_REF.ToString(), ((C2004_GC_CASE_CARD)val).status, ((C2004_GC_CASE_CARD)val).cardId));
		NetService.Add(C2002_GC_ADD_TROOP.CmdKey, GC_ADD_TROOP);
		// A status of 0 is broadcast as USE_SKILL_OK and any other status as USE_SKILL_FAIL. The
		// id sent with the event comes from GameCommonValue.UseSkillId, not from the reply.
		NetService.Add(20041009, val => Messenger.Broadcast((((C2004_GC_CASE_GENERAL)val).status == 0 ? BattleGuideEvent.USE_SKILL_OK : BattleGuideEvent.USE_SKILL_FAIL).ToString(), GameCommonValue.UseSkillId));
		InitEventListener ();
    }
	private void GC_BATTLE_TIP(object val){
		C2004_GC_BATTLE_TIP tip = (C2004_GC_BATTLE_TIP)val;
	}

	private void OnReqSurrender(){
		NetService.Send(new C2004_CG_SURRENDER_1024());
	}
	private void OnReqSendGuideResult(int index)
	{
		// Time.timeScale is reset to 1 so the game runs at normal speed again before the finished
		// guide step is reported.
		Time.timeScale = 1f;
		NetService.Send(new C2004_CG_END_GUIDANCE_1045(){guidanceId = index});
	}
    
    #region gs
	public void ReqHandclasp()
	{
		NetService.Send(new C2004_CG_STAND_TO_1027());
	}
	
    private void InitEventListener()
    {
		Messenger.AddListener(GameEvent.BATTLE_START.ToString(),OnBattleStart);
		Messenger.AddListener(GameEvent.BATTLE_END.ToString(),OnBattleEnd);
		Messenger.AddListener(BattleEvent.REQ_SURRENDER.ToString(),OnReqSurrender);
		// The int carried by guide_action_done is sent to the server as the guidanceId.
		Messenger.AddListener<int>("guide_action_done",OnReqSendGuideResult);
		// Card and skill send events carry ready-built request objects, so they are handed
		// straight to NetService.Send.
		Messenger.AddListener<C2004_CG_CASE_CARD_1006>(BattleEvent.SEND_GENERAL_CARD.ToString(), NetService.Send);
		Messenger.AddListener<C2004_CG_CASE_GENERAL_1008>(BattleEvent.SEND_GENERAL_SKILL.ToString(), NetService.Send);
    }

    #endregion

    #region 收到协议
    private void GC_PVP_FINISH(object val)
    {
        GlobalData.OutputDataMng.ConquestTotal.SetData(val as C2006_GC_PVP_FINISH);
    }
	private void GC_FIGHT_DROPS(object val)
	{
        C2001_GC_FIGHT_DROPS data = val as C2001_GC_FIGHT_DROPS;
        // Earlier drops are cleared before the new reward list is stored.
        GlobalData.DropVo.Clear();
        GlobalData.DropVo.SetData(data.rewardList);
	}

    private void GC_SEND_MESSAGE(object val)
    {
        C2004_GC_SEND_MESSAGE data = val as C2004_GC_SEND_MESSAGE;
        // Any nonzero status shows an alert with the error text, and no food message is broadcast.
        if (data.status != 0)
        {
            ApplicationGlobal.alert.Alert.ShowSingleButtonWin(null, ErrorInfo.GetInfo(data.status), null);
            return;
        }
        Messenger.Broadcast<string>(BattleEvent.SHOW_FOOD.ToString(), data.msg);
    }

    private void GC_FOOD_USE(object val)
    {
        C2004_GC_FOOD_USE data = val as C2004_GC_FOOD_USE;
		GlobalData.SceneVo.GcFoodUse = data;
    }

    /// <summary>
    /// 投降
    /// </summary>
    /// <param name="val"></param>
    private void GC_SURRENDER(object val)
    {
    }
    private void GC_PLAYER_RESULT_FIGHT(object val)
    {
		C2004_GC_PLAYER_RESULT_FIGHT data = val as C2004_GC_PLAYER_RESULT_FIGHT;
		GlobalData.SceneVo.GcPlayerResult = data;
		// A winResult of 1 counts as a win in FightEnd. The full result is stored before FightEnd
		// runs.
		int  winCampId =(val as C2004_GC_PLAYER_RESULT_FIGHT).winResult;
		FightEnd(winCampId);
		GlobalData.OutputDataMng.SetBattleOutPutRewardData(data);
	}

	private void GC_BATTLE_ING_ABNORMAL(object val)
	{
        // Passing 2 ends the battle as a non-win, so lastFightWin becomes false and the success
        // sound is not played.
        FightEnd(2);
	}

	/// <summary>
	/// FightEnd marks the battle ended, clears drops and sets lastFightWin only when winCampId is
	/// 1. For example, 1 plays the success audio, while 0 or 2 skip it. In every case it broadcasts
	/// END with the camp id.
	/// </summary>
	private void FightEnd(int winCampId)
	{
		GlobalData.IsBattleEnd = true;
		GlobalData.DropVo.Clear();
		SceneCityPanel.lastFightWin = winCampId == 1;

		if(SceneCityPanel.lastFightWin)
		{
			AudioManager.Play(AudioEnum.Audio_Fight_Success);
		}
		Messenger.Broadcast<int>(BattleEvent.END.ToString(),winCampId);
	}
    private void GC_FIGHT_INIT_END(object val)
    {
        // The server-initialized flag is set before CheckBattleInit runs. The ready request is
        // only sent here if IsBattleReady is already true.
        GlobalData.IsServerInited = true;
        GlobalData.CheckBattleInit();
		if(GlobalData.IsBattleReady){
			ReqHandclasp();
		}

    }
    private void GC_BEGIN_FIGHT(object val)
    {
        long srvTime = (val as C2004_GC_BEGIN_FIGHT).time;
        GlobalData.IsBattleStart = true;
        // The time limit is the server's start time minus the current server time. For example, a
        // start time of 1000 and a current time of 940 leave 60, in the server's time units.
        GlobalData.SceneVo.TimeLimited = srvTime - TimeManager.Instance.ServerTimeNow;
        GlobalData.PlayerVo.KillEnemyNumber = 0;
		// This stores seconds since local midnight. For example, 14:30:05 becomes 52205.
		GlobalData.PlayerVo.StartFightTime = (int)System.DateTime.Now.TimeOfDay.TotalSeconds;
		Messenger.Broadcast(GameEvent.BATTLE_START.ToString()); //通知战斗开始

    }
	private void GC_ADD_CONTROL(object val)
	{
	}
	private void GC_ADD_TROOP(object val)
	{
		var vo = new Civil.Modules.Battle.VO.EntityVO();
		vo.SetData(val as C2002_GC_ADD_TROOP);
		Messenger.Broadcast(BattleEvent.OCCUPY_INIT_TROOP.ToString(), vo);
	}
    private void GC_FIGHT_INIT(object val)
    {
		// Old battle data is cleared and any pending guide is dropped before the new scene info is
		// parsed, so nothing carries over from the previous battle.
		GlobalData.ClearBattleData();
		guideId = -1;

		GlobalData.SceneVo.ParseSceneInfo(val as C2004_GC_FIGHT_INIT);
        GlobalData.OutputDataMng.OutputTotal.Clear();
        GlobalData.OutputDataMng.ConquestTotal.Clear();
        GlobalData.IsBattleEnd = false;
        // Drop storage is sized from the battle's enemy count.
        int allBoxs = GlobalData.SceneVo.CurrentBattleData.enemies;
        GlobalData.DropVo.Allocation(allBoxs);

		// PVP battles wait 1.5 seconds and then load with LoadType.PVP, while other battles load
		// the war scene at once with LoadType.LOAD.
		if(GlobalData.SceneVo.IsPvp){
			SingletonMono<GameBehaviourUtils>.Instance.DelayAction(deplayMessage,1.5f);
		}else{
			ApplicationGlobal.gameController.EnterScene(SceneDefinition.WAR_SCENE, GlobalData.SceneVo.Config.model, LoadType.LOAD);
		}
    }

    private void deplayMessage()
    {
        ApplicationGlobal.gameController.EnterScene(SceneDefinition.WAR_SCENE, GlobalData.SceneVo.Config.model, LoadType.PVP);
    }

    /// <summary>
    /// 我方副将技能开始触发
    /// </summary>
    /// <param name="val"></param>
    private void GC_ADD_CARDS(object val)
    {
        C2004_GC_ADD_CARDS data = val as C2004_GC_ADD_CARDS;
		Messenger.Broadcast<C2004_GC_ADD_CARDS>(BattleEvent.ADD_CARDS_MSG.ToString(), data);
    }

    private void GC_INIT_GENERAL(object val)
    {
        C2004_GC_INIT_GENERAL data = val as C2004_GC_INIT_GENERAL;
		// The general id and info are always stored and GENERAL_INITIALIZED is always broadcast.
		// Only the full INIT_GENERAL event depends on readiness.
		GlobalData.PlayerVo.GeneralId = data.generalId;
		GlobalData.SceneVo.GaneralInfo = data;
		Messenger.Broadcast(BattleEvent.GENERAL_INITIALIZED.ToString(), data.generalId);

		// Once both the client and the server are ready, the data is broadcast right away.
		// Otherwise it is parked in initGeneralData.
		if (GlobalData.IsBattleReady && GlobalData.IsServerInited)
        {
			Messenger.Broadcast<object>(BattleEvent.INIT_GENERAL.ToString(), val);
            return;
        }
        GlobalData.PlayerVo.initGeneralData = val;
    }

	private void GC_UPDATE_PROVISION(object val)
    {
        C2004_GC_UPDATE_PROVISION data = val as C2004_GC_UPDATE_PROVISION;
		int from = data.lastProvision;
		int to = data.updateProvision;
		// The provision change is applied to PlayerVo first, and then both the old and new values
		// are broadcast.
		GlobalData.PlayerVo.Do_UpdateProvision(from,to);
		Messenger.Broadcast(BattleEvent.GC_UPDATE_PROVISION.ToString(),from,to);
	}
    private void GC_INIT_CARDS(object val)
    {
		// This follows the same rule as the general data: broadcast when both sides are ready,
		// otherwise park the message in initCardsData.
		if (GlobalData.IsBattleReady && GlobalData.IsServerInited)
		{
			Messenger.Broadcast<object>(BattleEvent.INIT_CARDS_MSG.ToString(), val);
			return;
		}
		GlobalData.PlayerVo.initCardsData = val;

    }
	private void GC_FRIEND_EMBATTLE(object obj)
    {
        C2004_GC_ENEMY_EMBATTLE data = (C2004_GC_ENEMY_EMBATTLE)obj;
        if (data.status != (int)StatusId.sucess)
        {
            return;
        }
    }
    private void GC_TROOP_DIALOG(object obj)
    {
        C2004_GC_TROOP_DIALOG data = (C2004_GC_TROOP_DIALOG)obj;
        if (data.status != (int)StatusId.sucess)
        {
            return;
        }

			Messenger.Broadcast <C2004_GC_TROOP_DIALOG>(BattleEvent.DIALOG.ToString(), data);

    }

    private void GC_ENEMY_CARD(object obj)
    {
        var data = (C2004_GC_ENEMY_CARD)obj;
        if (data.status != (int)StatusId.sucess)
        {
            return;
        }

		// Enemy cards and enemy skills go into the same AddEnemyAction store, but each raises its
		// own event.
		GlobalData.SceneVo.AddEnemyAction(data);

		Messenger.Broadcast(BattleEvent.ADD_ENEMY_CARD.ToString());
	}


    private void GC_ENEMY_SKILL(object obj)
    {
        var data =  (C2004_GC_ENEMY_SKILL)obj;
        if (data.status != (int)StatusId.sucess)
        {
            return;
        }

		GlobalData.SceneVo.AddEnemyAction(data);

		Messenger.Broadcast(BattleEvent.ADD_ENEMY_SKILL.ToString());
    }

    private void GC_ENEMY_GENERAL(object obj)
    {
		C2004_GC_ENEMY_GENERAL data = (C2004_GC_ENEMY_GENERAL)obj;
		if(data.status != (int)StatusId.sucess)
		{
			return;
		}
		// The enemy general's id, star and full message are stored before listeners are told.
		GlobalData.SceneVo.EnemyGaneralId = data.generalId;
		GlobalData.SceneVo.EnemyGeneralStar = data.star;
		GlobalData.SceneVo.EnemyGaneralInfo = data;	

		Messenger.Broadcast(BattleEvent.GC_ENEMY_GENERAL.ToString());
    }

	void OnBattleStart()
	{
		// A guide that arrived before the battle started is shown now. It is cleared only if it
		// actually opened, so one that fails to open stays pending until battle end.
		if (guideId <= 0) {
			return;
		}
		bool toOpen = OpenBattleGuide(guideId);
		if (toOpen) {
			guideId = -1;
		}
		
	}
	
	void OnBattleEnd()
	{
		// Any guide still pending when the battle ends is discarded.
		guideId = -1;
	}
	
	void GC_GUIDANCE_START(object obj)
	{
		C2004_GC_GUIDANCE_START data = (C2004_GC_GUIDANCE_START)obj;
		UnityEngine.Debug.Log("FightModel.GC_GUIDANCE_START(object obj) start ---->:" + guideId );
		// The id is stored before trying to open the guide. If the battle has not started, the
		// guide waits for OnBattleStart, and if opening fails it stays pending.
		guideId = data.guidanceId;
		bool finsih = false;
		if (GlobalData.IsBattleStart) {
			finsih = OpenBattleGuide (data.guidanceId);
		}
		if(finsih) {
			guideId = -1;
		}
			UnityEngine.Debug.Log("FightModel.GC_GUIDANCE_START(object obj) end ---->:" + guideId+" "+data.guidanceId );
		Messenger.Broadcast (BattleEvent.GC_GUIDANCE_START.ToString ());
	}

	/// <summary>
	/// Returns true only when the id is positive, guide text exists for it, and the current scene
	/// is a WarInstance with a battleGuidePanel. The parameter hides the guideId property.
	/// </summary>
	public bool OpenBattleGuide(int guideId)
	{
		if(guideId <= 0) {
			return false;
		}
		string guideStr = LoadGuideInfo(guideId);
		if(guideStr == null || guideStr.Equals(string.Empty)) {
			return false;
		}
		SceneInstance sceneInstance = ApplicationGlobal.gameController.GetSceneInstance();
		if(sceneInstance == null) {
			return false;
		}
		
		WarInstance warInstance = sceneInstance as WarInstance;
		if(warInstance == null || warInstance.battleGuidePanel == null) {
			return false;
		}
		warInstance.battleGuidePanel.Show(guideId,guideStr);
		return true;
	}
	
	private string LoadGuideInfo(int index){
		// guide.xml is read once. Each child needs an integer id attribute, and ids must be
		// unique, because int.Parse and Dictionary.Add throw otherwise.
		if(guideDictionary == null)
		{
			guideDictionary = new Dictionary<int, string>();
			SecurityElement xml = GameTool.LoadXmlFile(ResPath.ConfigPath+"/guide.xml");
			for(int i=0;i<xml.Children.Count;i++)
			{
				SecurityElement xmlElement = (SecurityElement)xml.Children[i];
				int id = int.Parse(xmlElement.Attribute("id"));
				guideDictionary.Add(id,xmlElement.Text);
			}
		}
		string guideStr;
		// An unknown id leaves guideStr null, which OpenBattleGuide treats as having no guide.
		guideDictionary.TryGetValue(index, out guideStr);
		return guideStr;
	}
	
	void GC_GUIDANCE_END(object obj)
	{
		C2004_GC_GUIDANCE_END data = (C2004_GC_GUIDANCE_END)obj;
		
		
		// Any non-success status shows a single-button alert with localized text.
		if (data.status != (int)StatusId.sucess){
			ApplicationGlobal.alert.Alert.ShowSingleButtonWin(LS.Str("queren_30"),LS.Str("file_cs_FightModel_0"),null);
		}
	}

    void GC_BETRAY(object obj)
    {

    }

    void GC_UPDATE_WAVE(object obj)
    {
    }

    #endregion
	#region cg
	public void CG_BATTLE_WIN ()
	{
		NetService.Send (new C2004_CG_BATTLE_WIN_1056 ());
	}
	public void CG_BUFF_USE (int skillBuffId)
	{
		NetService.Send (new C2004_CG_BUFF_USE_1063(){id = skillBuffId});
	}
	public void CG_GET_BATTLE_INFO(){
		NetService.Send(new C2004_CG_GET_BATTLE_INFO_1068());
	}
    /// <summary>
    /// Calls to Log are dropped unless the TRACE_ON symbol is defined.
    /// </summary>
    [Conditional("TRACE_ON")]
    protected void Log(object msg)
    {
        UnityEngine.Debug.Log(Time.time + " **    FightModel: " + msg);
    }
	#endregion

	public void SendSkill(Puppet attacker, Puppet target, C2004_GC_CAN_TRIGGER_SKILL skill)
	{
		// A trigger-skill request is sent only when the attacker, target and skill are all present
		// and the attacker belongs to the ally force.
		if(attacker != null && target != null && skill != null && attacker.VO.BelongForce == Force.ally)
		{
			NetService.Send(new C2004_CG_TRIGGER_SKILL_1053(){ attackId = attacker.Id, targetId = target.Id, triggerSkillId = skill.moduleSkillModelId });
		}
		
		// The skill is removed from the Simulator whenever it is non-null, even when no request
		// was sent.
		if(skill != null)
		{
			Simulator.Instance.RemoveSkill(skill.attackId);
		}
	}
	
	public void SendAttack(Puppet attacker, Puppet target)
	{
		if(attacker != null && target != null && attacker.VO.BelongForce == Force.ally)
		{
			// dX carries the target's z position and dY its x position.
			NetService.Send(new C2004_CG_CASE_ATTACK_1004(){ attackId = attacker.Id, targetId = target.Id ,dX = target.Position.z,dY = target.Position.x});
		}
	}


}
