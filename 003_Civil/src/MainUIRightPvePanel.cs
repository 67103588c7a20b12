/*
 * The right-side battle panel. On battle start it shows either the enemy general's icon for PvP or
 * a remaining-enemy count for other battles, and runs a countdown from the scene's time limit.
 * Scenes without a fight script hide the panel instead. Battle messages update the enemy count and
 * dropped boxes, pause and resume the clock, and feed enemy cards and skills into five reused
 * slots that shift along a row as new ones arrive. Dispose removes every listener added in
 * InitEventListener and stops the clock and the countdown tip.
 */
using UnityEngine;
using System;
using Assets.Scripts.utils;
using Com.Game.Module;
using Zalbetia.UI;

public class MainUIRightPvePanel : WindowControl
{
	
	private GameObject pvpForm;
	private GameObject waveForm;
	private GameObject boxIcon;
	private GameObject btnSurrender;

	private UISprite p1_icon;

	private UILabel timerTxt;
	private UILabel lblEnemyNum;
	private UILabel lblBoxNum;
	private UILabel p1_name;

	private Clock clock;

	private MainUIRightPvpEnemyItem[] controls;
	private MainUIRightPvpEnemyItem currentControl;

	/// <summary>
	/// Countdown length in seconds, taken from the scene's limit divided by 1000.
	/// </summary>
	private long time;
	private bool isEnd;
	/// <summary>
	/// Number of enemy actions shown so far. The slot to fill is this count modulo 5.
	/// </summary>
	private int currentIndex = 0;

	private int enemyNum = 0;
	private int boxDropNum = 0;

	/// <summary>
	/// Entry position for slots. Each new slot is placed a multiple of this offset away from it.
	/// </summary>
	private readonly Vector3 lastVector3 = new Vector3(-180, 0);
	private readonly Vector3 offesetVector3 = new Vector3(-45, 0);

	private CDTipEffect cdTipEffect = new CDTipEffect();
	
	/// <summary>
	/// Looks up the panel's widgets and wraps the five enemy-action slots, placing each slot at the
	/// entry position. It also adds the countdown clock and registers the battle listeners. If the
	/// battle has already started, it fills in the battle info at once.
	/// </summary>
	public override void Initialize()
	{
		pvpForm = Find("pvpForm") as GameObject;
		p1_icon = Find("p1_icon") as UISprite;
		timerTxt = Find("timer_txt") as UILabel;
		
		waveForm = Find("waveForm") as GameObject;
		lblEnemyNum = Find("label_enemyNum") as UILabel;
		boxIcon = Find("box_icon") as GameObject;
		lblBoxNum = Find("box_num") as UILabel;
		p1_name = Find("p1_name") as UILabel;

		btnSurrender = Find("button_surrender") as GameObject;

		controls = new MainUIRightPvpEnemyItem[5];
		for(int i = 0; i < 5; i++){
			controls[i] = ScriptManager.Instance.WrapperScriptBehaviour<MainUIRightPvpEnemyItem>(Find("EnemyActionItem" + (i + 1)) as GameObject);
			controls[i].Initialize();
			controls[i].transform.localPosition = lastVector3;
		}

		currentControl = controls[currentIndex];

		clock = gameObject.AddComponent<Clock>() as Clock;

		InitEventListener();
		
		lblBoxNum.text = "0";
		lblEnemyNum.text = string.Empty;

		p1_name.text = GlobalData.QualifyingMng.EnemyVo.PlayerName;
		if(GlobalData.IsBattleStart){ //加载界面延迟.防止UI管理器调用onenable
			ShowBattleInfo();
		}
	}
	
	void InitEventListener(){
		Messenger.AddListener(GameEvent.START_BATTLE.ToString(),ShowBattleInfo);//开始战斗
        Messenger.AddListener<int>(BattleEvent.SURRENDER_BATTLE.ToString(),ClearBattleInfo);//投降
        Messenger.AddListener(BattleEvent.ADD_ENEMY_CARD.ToString(),OnAddEnemyCard);//增加卡牌
        Messenger.AddListener(BattleEvent.ADD_ENEMY_SKILL.ToString(),OnAddEnemySkill);//增加技能

        Messenger.AddListener(BattleEvent.DELETE_TROOP.ToString(),OnDeleteTroop);//军队消灭
        Messenger.AddListener(BattleEvent.SOLDIERS_CHANGE.ToString(), OnDropNumber);//更新士兵数量

        Messenger.AddListener(BattleEvent.STAGE_PAUSE.ToString(), OnBattlePause);//暂停，隐藏倒计时
        Messenger.AddListener(BattleEvent.STAGE_RESUME.ToString(), OnBattleResume);//继续，恢复倒计时
	}

	public override void Dispose()
	{
		Messenger.RemoveListener(GameEvent.START_BATTLE.ToString(), ShowBattleInfo);//退出战斗
        Messenger.RemoveListener<int>(BattleEvent.SURRENDER_BATTLE.ToString(), ClearBattleInfo);//投降
        Messenger.RemoveListener(BattleEvent.ADD_ENEMY_CARD.ToString(), OnAddEnemyCard);//增加卡牌
        Messenger.RemoveListener(BattleEvent.ADD_ENEMY_SKILL.ToString(), OnAddEnemySkill);//增加技能
        Messenger.RemoveListener(BattleEvent.DELETE_TROOP.ToString(), OnDeleteTroop);//军队消灭
        Messenger.RemoveListener(BattleEvent.SOLDIERS_CHANGE.ToString(), OnDropNumber);//更新士兵数量
        Messenger.RemoveListener(BattleEvent.STAGE_PAUSE.ToString(), OnBattlePause);//暂停，隐藏倒计时
        Messenger.RemoveListener(BattleEvent.STAGE_RESUME.ToString(), OnBattleResume);//继续，恢复倒计时

        clock.StopCount();
		cdTipEffect.Dispose();
	}

	/// <summary>
	/// 消灭队伍
	/// </summary>
	void OnDeleteTroop(){
		// The count never goes below zero, even if more troops are reported destroyed than were
		// counted.
		enemyNum--;
		if( enemyNum < 0 )
			enemyNum = 0;
		
		lblEnemyNum.text = string.Empty + enemyNum;
	}

	/// <summary>
	/// 掉落箱子数量
	/// </summary>
	void OnDropNumber( object type, object num )
	{			
		// Only the count argument is used, and it is added to the running total.
		boxDropNum += (int)num;

		lblBoxNum.text = boxDropNum+string.Empty;
	} 

	void ShowBattleInfo()
	{	
		if(GlobalData.SceneVo.FightScript > 0) {
			time = GlobalData.SceneVo.TimeLimited / 1000;

			if( GlobalData.SceneVo.IsPvPBattle() ) {
				ShowPVPInfo();
			} else {
				ShowPVEInfo();
			}
			// ShowPVPTimer is the callback handed to the clock for each tick of this countdown.
			clock.CountDown ( ShowPVPTimer, time );
		} else {
			this.gameObject.SetActive(false);
		}

		// The surrender button is hidden only for fight script 10012 when that scene has no battle
		// guide.
		btnSurrender.SetActive(GlobalData.SceneVo.FightScript != 10012 || GlobalData.SceneVo.HasBattleGuide);
		
		// Broadcasts the box icon's transform so other listeners can target it.
		Messenger.Broadcast<Transform>(BattleEvent.BATTLE_DYNAMIC_BOXICON.ToString(), boxIcon.transform);
	}

	private void ShowPVPInfo() {
		pvpForm.SetActive(true);
		waveForm.SetActive(false);
		StrategosData strategos = (StrategosData)DATA.GetItemInFileById("strategos", GlobalData.SceneVo.EnemyGaneralId);
		p1_icon.spriteName = strategos.icon.ToString();
	}

	private void ShowPVEInfo() {
		pvpForm.SetActive(false);
		waveForm.SetActive(true);
		enemyNum = GlobalData.SceneVo.CurrentBattleData.enemies;
		lblEnemyNum.text = string.Empty + enemyNum;
	}

	private void ClearBattleInfo(int result)
	{
        clock.StopCount();
	}

	void ShowPVPTimer( long val )
	{
        timerTxt.text = GameUtils.GetStringTime((int)val, 2);
		// Example: 31 seconds shows green and 30 shows red. The warning effect is started only on
		// the tick that equals exactly 30.
		timerTxt.color = val > 30 ? Color.green : Color.red;

        if (val == 30) { //显示倒计时30s效果
            cdTipEffect.Show(Vector3.zero, 1.8f);
        }
        cdTipEffect.SetCdTime(val);
	}

    /// <summary>
    /// 暂停隐藏,倒计时
    /// </summary>
    void OnBattlePause()
    {
        clock.PauseCount();
    }

    /// <summary>
    /// 继续显示 倒计时
    /// </summary>
    public void OnBattleResume()
    {
        clock.ResumeCount();
    }

	void OnAddEnemySkill() {
		// Each message consumes one queued enemy action, and nothing happens when the queue is
		// empty.
		if(GlobalData.SceneVo.EnemyActionVos == null || GlobalData.SceneVo.EnemyActionVos.Count < 1)
			return;

		// The slot is read from a field, so the finish callbacks below act on whichever slot is
		// current when the tween ends.
		currentControl = controls[currentIndex % 5];
		currentControl.SetData(GlobalData.SceneVo.EnemyActionVos.Dequeue());

		currentIndex ++;
		// From the sixth action on, all five slots shift by 45 and the reused slot then jumps back
		// to the entry position. This keeps the newest action at the far end of the row.
		if(currentIndex > 5){
			TweenPosition tween = null;
			for(int i = 0; i < 5; i++){
				Vector3 t = controls[i].transform.localPosition - offesetVector3;
				tween = TweenPosition.Begin(controls[i].gameObject, 0.2f, t);
				tween.method = UITweener.Method.BounceOut;
				tween.AddOnFinished(delegate(){
					currentControl.transform.localPosition = lastVector3;
				});
			}
		}else{
			// Example: with currentIndex 1 the target x is -180 + 45 * 4 = 0. With 5 it is -180,
			// the entry position itself.
			Vector3 t = lastVector3 - offesetVector3 * (5 - currentIndex);
			TweenPosition tween = TweenPosition.Begin(currentControl.gameObject, 0.2f, t);
			tween.method = UITweener.Method.BounceIn;
		}
	}

	/// <summary>
	/// Cards and skills share the same queue and slot handling.
	/// </summary>
	void OnAddEnemyCard() {
		OnAddEnemySkill();
	}

	#region update
	protected override void Update()
	{
		if(isEnd)
			return;
	}
	#endregion
}
