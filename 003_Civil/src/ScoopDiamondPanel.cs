/*
 * Shows the diamond-dig entry dialog. On enable it sends a request through ScoopDiamondModel; when
 * UPDATE_INFO is broadcast, UpdateInfo reads GlobalData.ScoopDiamondVo and shows one of three
 * states: a cooldown countdown, the remaining attempts, or an exhausted message. The enter button
 * is enabled only when attempts remain and no cooldown runs. Pressing enter stores EnterBattle as
 * the start-fight callback and opens the lineup window; EnterBattle then sends the dig battle
 * request. A particle effect and a rendered model decorate the background, and Dispose detaches
 * both the listener and the model.
 */
using System.Collections;
using UnityEngine;
using Civil.CommonItem;
using Proto;

public class ScoopDiamondPanel : DomamolDialogBase
{
	#region  定义组件
	private int userTimes;
	private int freeTimes;
	/// <summary>
	/// Remaining attempts, freeTimes minus userTimes; OnButtonEnter refuses to start a fight unless
	/// this is above zero.
	/// </summary>
	private int lastTime;
	/// <summary>
	/// True only while the enter button is enabled (attempts left and no cooldown running); it is
	/// false during a cooldown.
	/// </summary>
	private bool isCdTime;
	private UIButton buttonClose;
	private UIButton buttonEnter;	
	private GameObject effectObj;
	private GameObject textureBg0;
	private UITexture textureBg1;
	private UILabel labelTimes;
	private Clock clockCdTime;
	ReplaceWindowModel model;
	#endregion
	#region  DomamolDialogBase的接口函数实现
	protected override void Initialize()
	{
		base.Initialize();
		buttonClose = Find("btnClose") as UIButton;
		buttonEnter = Find("btnEnter") as UIButton;
		textureBg0 = Find("goBg0") as GameObject;
		textureBg1 = Find("goBg1") as UITexture;
		labelTimes = Find("lblTimes") as UILabel;
		(Find("lblTitle") as UILabel).text = LS.Str("scoopdiamond_title");
		(Find("lblEnter") as UILabel).text = LS.Str("scoopdiamond_enter");
		(Find("lblHint") as UILabel).text = LS.Str("scoopdiamond_hint");
		// The Clock sits on the times label, so the countdown writes to that same label through
		// CDTimer.
		clockCdTime = NGUITools.AddMissingComponent<Clock>(labelTimes.gameObject);
		StartCoroutine(PlayEffect());

		UIEventListener.Get(buttonClose.gameObject).onClick = OnButtonClose;
		UIEventListener.Get(buttonEnter.gameObject).onClick = OnButtonEnter;
		Messenger.AddListener(ScoopDiamondEvent.UPDATE_INFO.ToString(), UpdateInfo);
	}
	
	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListener(ScoopDiamondEvent.UPDATE_INFO.ToString(), UpdateInfo);
		// model is already set by the end of Initialize, because StartCoroutine runs PlayEffect up
		// to its first yield before returning.
		WindowModelManager.GetInstance().RemoveModel(model);
	}

	protected override void OnEnable()
	{
		base.OnEnable();
		AudioManager.Play(AudioEnum.Aduio_Open_Diamond_Blame);
		// This only sends the request; the counters on screen change when UpdateInfo runs on the
		// UPDATE_INFO broadcast.
		ScoopDiamondModel.Instance.CG_BATTLE_DIGDIAMOND_SYSTEM();
	}

	IEnumerator PlayEffect()
	{
		// The effect is instantiated once under textureBg0 and after that only toggled;
		// ColseEffect hides it on close.
		if (effectObj == null)
		{
			effectObj = ResourceLoader.Instantiate("Effects/YT_pre/Effect_kuangdong", textureBg0.gameObject) as GameObject;
			effectObj.gameObject.SetActive(false);
		}
		effectObj.SetActive(true);
		// The model renders into textureBg1, and the returned handle is kept so Dispose can remove
		// it.
		model = WindowModelManager.GetInstance().AddModel<ReplaceWindowModel>(textureBg1,512,512,2);
		model.SetReplaceModelPath("Models/General/810004");
		WindowModelManager.GetInstance().StartRenderer(model);
		yield return null;
	}

	void ColseEffect()
	{
		if (effectObj != null)
			effectObj.SetActive(false);
	}
	#endregion


	#region 刷新数据
	void UpdateInfo()
	{
		userTimes = GlobalData.ScoopDiamondVo.Times;
		freeTimes = GlobalData.ScoopDiamondVo.FreeTimes;
		lastTime = freeTimes - userTimes;
		// CDTimes is in milliseconds, and integer division gives whole seconds: 61500 becomes 61,
		// and CountDown then gets 62 because of the +1.
		long cdTimes = (long)GlobalData.ScoopDiamondVo.CDTimes / 1000L;
		// Cooldown takes priority over the attempt count: while time is left, the button is
		// disabled whatever lastTime is.
		if (cdTimes > 0)
		{
			isCdTime = false;
			clockCdTime.CountDown(CDTimer, cdTimes + 1);
			// OnFinshCD re-enables the button when the countdown ends without checking lastTime;
			// OnButtonEnter still requires lastTime > 0.
			clockCdTime.OnFinish = OnFinshCD;
			buttonEnter.GetComponent<Collider>().enabled = false;
			buttonEnter.SetState(UIButtonColor.State.Disabled, true);
		}
		else if (lastTime > 0)
		{
			isCdTime = true;
			// Shows remaining over total: 3 free and 1 used gives "(2/3)", with the 2 in green.
			labelTimes.text = "(" + Util.Instance.GetStringColor(lastTime.ToString(), ColorType.Green) + "/" + freeTimes + ")";
			buttonEnter.GetComponent<Collider>().enabled = true;
			buttonEnter.SetState(UIButtonColor.State.Normal, true);
		}
		else
		{
			isCdTime = false;
			string desc = LS.Str("yiji_cishuyongwan");
			labelTimes.text = Util.Instance.GetStringColor(desc, ColorType.Red);
			buttonEnter.GetComponent<Collider>().enabled = false;
			buttonEnter.SetState(UIButtonColor.State.Disabled, true);

		}
	}

	void CDTimer(long val)
	{
		// The clock's value is cast to int, formatted by GetStringHourTime and colored red.
		string str = GameUtils.GetStringHourTime((int)val);
		labelTimes.text = Util.Instance.GetStringColor(str, ColorType.Red);
	}

	void OnFinshCD()
	{
		isCdTime = true;
		labelTimes.text = "(" + Util.Instance.GetStringColor(lastTime.ToString(), ColorType.Green) + "/" + freeTimes + ")";
		buttonEnter.GetComponent<Collider>().enabled = true;
		buttonEnter.SetState(UIButtonColor.State.Normal, true);
	}
	#endregion

	void OnButtonClose(GameObject go)
	{ 
		AudioManager.Stop(AudioEnum.Aduio_Open_Diamond_Blame);
		ColseEffect();
		Close();
	}

	void OnButtonEnter(GameObject go)
	{
		// Clicks are dropped whenever CheckBtnIsClick(0.5f) returns false.
		bool canClick = SingletonMono<GameBehaviourUtils>.Instance.CheckBtnIsClick(0.5f);
		if (canClick == false)
		{
			return ;
		}
		if (lastTime > 0 && isCdTime)
		{
			OnEnterFight();
		}
	}

	#region 开始战斗
	void OnEnterFight()
	{
		// EnterBattle is not called here. It is stored in GlobalData.StartFightFun, and the lineup
		// window opens with this panel recorded as the window to return to.
		GlobalData.StartFightFun = EnterBattle;
		GameCommonValue.Battle = BattleType.BATTLE_YUNSHI_3;
		ApplicationGlobal.gameController.LastSceneWindow = WindowResId.ScoopDiamondPanel;
		WindowStack.Instance.OpenWindow(WindowResId.BattleLineupPanel);
	}

	void EnterBattle()
	{
		ScoopDiamondModel.Instance.CG_BATTLE_DIGDIAMOND();
	}
	#endregion
}
