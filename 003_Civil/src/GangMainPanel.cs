/*
 * Main gang screen: Initialize looks up the feature toggles and buttons, sets their localized
 * labels, shows or hides the war entry from a common config value, and wraps the hall and chat
 * child objects as script behaviours linked back to this panel. Most click handlers open a
 * sub-window on the WindowStack with this panel as parent; some first check job, gang level or
 * player level and show an error tooltip instead. The feast and war entries take two steps: the
 * click issues a controller request, and the reply decides the window to open. While
 * showDissmissTime is set, Update refreshes the hall notice about once a second.
 */
using Message;
using UnityEngine;
public class GangMainPanel : JallavanDialogBase
{
    /// <summary>
    /// gangPanel is not set in this class; it is closed together with this panel and is the parent
    /// of every window OpenGangWar opens.
    /// </summary>
    public GangPanel gangPanel;
    public GangHall gangHall;
	public GangChat gangChat;
    GameObject gangHallObj;
    GameObject chatObj;
	GameObject effectGoObj;

    UILabel lableTitle;
    UIButton closeBtn;
    UIToggle toggleLevelUp;
    UIToggle toggleShengYan;
    UIToggle toggleShop;
    UIToggle toggleMission;
    UIToggle toggleBoss;
	UIToggle toggleWar;
    UIButton buttonExplain;
    UIButton buttonMember;
	UIButton buttonOtherGang;
    UIButton buttonMercenary;
    UILabel labelLevelUp;
    UILabel labelShengYan;
    UILabel labelShop;
    UILabel labelMission;
    UILabel lableBoss;
    UILabel labelMercenary;
    UILabel labelWar;
    UILabel labelExplain;
    UILabel labelMember;
    UILabel labelOtherGang;

    /// <summary>
    /// ShowDismiss turns this on and nothing in this class turns it off, so the periodic notice
    /// refresh keeps running while the panel updates.
    /// </summary>
    public bool showDissmissTime = false;
    /// <summary>
    /// Seconds added up since the last notice refresh.
    /// </summary>
    float spanTime = 0;
	/// <summary>
	/// OnWarClick sets this to true just before requesting the war state; nothing in this class
	/// resets it.
	/// </summary>
	public bool isRequestOpenGangWar = false;
	/// <summary>
	/// StartGangWar overwrites this from the common value, so the initial true lasts only until
	/// Initialize runs.
	/// </summary>
	bool kaiqi_gonghuizhan = true;

    protected override void Initialize()
    {
        base.Initialize();

        lableTitle = Find("Label_Title") as UILabel;
        lableTitle.text = LS.Str("file_cs_maingonghui");
        closeBtn = Find("Button_Back") as UIButton;
        toggleLevelUp = Find("SpriteUpIcon") as UIToggle;
        toggleShengYan = Find("SpriteShengYanIcon") as UIToggle;
        toggleShop = Find("ButtonShop") as UIToggle;
        toggleMission = Find("ButtonMission") as UIToggle;
        toggleBoss = Find("ButtonBoss") as UIToggle;
        toggleWar = Find("ButtonWar") as UIToggle;
        buttonExplain = Find("ButtonExplain") as UIButton;
        buttonMember = Find("ButtonMember") as UIButton;
        buttonMember.gameObject.AddComponent<RedTipsGang>();
        buttonOtherGang = Find("ButtonOtherGang") as UIButton;
        buttonMercenary = Find("ButtonMercenary") as UIButton;

        labelLevelUp = Find("LabelUpGang") as UILabel;
        labelLevelUp.text = LS.Str("gang_xinxi05");
        labelShengYan = Find("ShengYanGang") as UILabel;
        labelShengYan.text = LS.Str("gang_shengyan");
        labelShop = Find("LabelShop") as UILabel;
        labelShop.text = LS.Str("gang_gongneng01");
        labelMission = Find("LabelMission") as UILabel;
        labelMission.text = LS.Str("gang_gongneng02");
        labelMercenary = Find("LabelMercenary") as UILabel;
        labelMercenary.text = LS.Str("gang_gongneng03");
        labelWar = Find("LabelWar") as UILabel;
        labelWar.text = LS.Str("gang_gongneng04");
        labelExplain = Find("LabelExplain") as UILabel;
        labelExplain.text = LS.Str("gang_gongneng05");
        labelMember = Find("LabelMember") as UILabel;
        labelMember.text = LS.Str("gang_gongneng07");
        labelOtherGang = Find("LabelOtherGang") as UILabel;
        labelOtherGang.text = LS.Str("gang_gongneng08");

        lableBoss = Find("LabelBoss") as UILabel;
        lableBoss.text = LS.Str("gang_gongneng09");

        // This must come after toggleWar is found, because StartGangWar sets the active state of
        // that object.
        StartGangWar();

        gangHallObj = Find("GangHall") as GameObject;
        chatObj = Find("Chat") as GameObject;
        

        // Each child behaviour gets its back-reference before its own Initialize runs, so that
        // initialization can already reach this panel.
        gangHall = ScriptManager.Instance.WrapperScriptBehaviour<GangHall>(gangHallObj);
        gangHall.gangMainPanel = this;
        gangHall.Initialize();

		gangChat =ScriptManager.Instance.WrapperScriptBehaviour<GangChat>(chatObj);
		gangChat.gangMainPanel = this;
		gangChat.Initialize();

        // When the war flag is set, the war panel opens at once in battle state with isApply true,
        // parented to this panel rather than to gangPanel.
        if(GlobalData.GangDataMng.isGoToGangWar)
        {
            GangWar gangWarPanel = WindowStack.Instance.OpenWindow(WindowResId.GangWarPanel, this) as GangWar;
            gangWarPanel.Show(GangWarBattleState.GangWarBattleState, true);
        }

        UIEventListener.Get(toggleLevelUp.gameObject).onClick = OnLevelUpClick;
        UIEventListener.Get(toggleShengYan.gameObject).onClick = OnShengYanClick;
        UIEventListener.Get(toggleShop.gameObject).onClick = OnShopClick;
        UIEventListener.Get(toggleMission.gameObject).onClick = OnMissionClick;
        UIEventListener.Get(toggleBoss.gameObject).onClick = OnBossClick;
        UIEventListener.Get(buttonMercenary.gameObject).onClick = OnMercenaryClick;
        UIEventListener.Get(toggleWar.gameObject).onClick = OnWarClick;
        UIEventListener.Get(buttonExplain.gameObject).onClick = OnExplainClick;
        UIEventListener.Get(buttonMember.gameObject).onClick = OnMemberClick;
        UIEventListener.Get(buttonOtherGang.gameObject).onClick = OnOtherGangClick;
        

        UIEventListener.Get(closeBtn.gameObject).onClick = OnCloseBtnClick;

		// This feast request is sent without registering the feast listener; only OnShengYanClick
		// registers GC_GET_FEAST_INFO.
		GangController.Instance.CG_GET_FEAST_INFO();
        // The boss toggle's sprites turn black when either level is below its opening threshold
        // and white otherwise; for example, OpenGangLevel 3 with gang level 2 darkens it.
        // OnBossClick repeats both checks, so the tint only changes the look.
        SetGray(toggleBoss.gameObject, GlobalData.GangBossDataMng.OpenPlayerLevel > GlobalData.PlayerVo.Level
            || GlobalData.GangBossDataMng.OpenGangLevel > GlobalData.GangDataMng.GetGangInfo().Level);
    }

    protected override void Update()
    {
        if (showDissmissTime)
        {
            // Frame times add up, and once the total passes one second the notice refreshes and
            // the total resets to zero, dropping the extra; with 0.3-second frames the refresh
            // happens at 1.2 s and counting restarts from 0.
            spanTime += Time.deltaTime;
            if (spanTime > 1)
            {
                gangHall.RefreshNoticeIfDimiss();
                spanTime = 0;
            }
        }
    }

	void StartGangWar()
	{
        // The war entry is shown only when this value equals 1; any other value hides it.
        int value = GlobalData.CommonValue.GetInt(2062003);
		kaiqi_gonghuizhan = value == 1 ? true : false;

		if (kaiqi_gonghuizhan) 
		{
			toggleWar.gameObject.SetActive (true);
		} 
		else 
		{
			toggleWar.gameObject.SetActive (false);
		}
	}

    void SetGray(GameObject obj, bool isGary)
    {
        if (obj == null) { return; }

        // Passing true also collects sprites on inactive children, so hidden parts get the same
        // tint.
        var nodes = obj.GetComponentsInChildren<UISprite>(true);
        for (int i = 0; i < nodes.Length; i++)
        {
            nodes[i].color = isGary ? Color.black : Color.white;
        }
    }

    void OnCloseBtnClick(GameObject go)
    {
        // The parent gang panel is closed first, then this one.
        gangPanel.Close();
        Close();
    }

    void OnLevelUpClick(GameObject go)
    {
        GangMyVo vo = GlobalData.GangDataMng.GetGangInfo();
        // Max level is checked before job, so a max-level gang gets the max-level message whatever
        // the job.
        bool isMax = GlobalData.GangDataMng.IsMaxLevel(vo.Level);
        if (isMax)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_yijingshizuigaoji"));
            return;
        }

        // A Job of 0 is refused with the permission tooltip, and the level-up panel opens only
        // after both checks pass.
        if(vo.Job == 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_niquanxianbugou"));
            return;
        }

        WindowStack.Instance.OpenWindow(WindowResId.GangLevelUpPanel, this);
    }

    void OnShengYanClick(GameObject go)
    {
        // The listener is added on each click and removes itself on the first reply, so each click
        // handles exactly one feast reply.
        Messenger.AddListener<C2035_GC_GET_FEAST_INFO>(GangEvent.GC_GET_FEAST_INFO.ToString(), GC_GET_FEAST_INFO);
        GangController.Instance.CG_GET_FEAST_INFO();
    }
    private void GC_GET_FEAST_INFO(C2035_GC_GET_FEAST_INFO data)
    {
        // Removing the listener first means later feast replies, such as the one asked for in
        // Initialize, do not open another window.
        Messenger.RemoveListener<C2035_GC_GET_FEAST_INFO>(GangEvent.GC_GET_FEAST_INFO.ToString(), GC_GET_FEAST_INFO);
        // A feastModelId of 0 opens GangShengYanPanel; any other id opens the state panel and
        // hands it the whole reply.
        if (data.feastModelId == 0)
        {
            WindowStack.Instance.OpenWindow(WindowResId.GangShengYanPanel, this);
        }
        else
        {
            GangShengYanStatePanel gangShengYanStatePanel = WindowStack.Instance.OpenWindow(WindowResId.GangShengYanStatePanel, this) as GangShengYanStatePanel;
            gangShengYanStatePanel.SetViewInfo(data);
        }

    }

    void OnShopClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangShopPanel, this);
    }

    void OnMissionClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangMissionPanel, this);
    }

    void OnBossClick(GameObject go)
    {
        // The gang level is checked before the player level, so when both are short only the
        // gang-level message appears; each message is formatted with the required level.
        if (GlobalData.GangBossDataMng.OpenGangLevel > GlobalData.GangDataMng.GetGangInfo().Level)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrFormat("gang_boss_gang_level_limited", GlobalData.GangBossDataMng.OpenGangLevel));
            return;
        }

        if (GlobalData.GangBossDataMng.OpenPlayerLevel > GlobalData.PlayerVo.Level)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.StrFormat("gang_boss_player_level_limited", GlobalData.GangBossDataMng.OpenPlayerLevel));
            return;
        }

        WindowStack.Instance.OpenWindow(WindowResId.GangBossPanel, this);
    }

    void OnMercenaryClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangMercenaryPanel, this);
    }

    void OnWarClick(GameObject go)
    {
        // No window opens here; the war window is chosen later by OpenGangWar from the reported
        // state.
        isRequestOpenGangWar = true;
        GangController.Instance.CG_GET_GANG_WAR_STATE();
    }

    void OnExplainClick(GameObject go)
    {
        GangHelpPanel gangHelpPanel = WindowStack.Instance.OpenWindow(WindowResId.GangHelpPanel,this) as GangHelpPanel;
        // The help panel gets its content from GangHelpSet, called right after opening.
        gangHelpPanel.GangHelpSet();
    }

    void OnMemberClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangMemberPanel, this);
       
    }

    void OnOtherGangClick(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.GangOtherPanel, this);
    }

    public void ShowDismiss()
    {
        showDissmissTime = true;
        // The notice refreshes at once, and Update then repeats the refresh about every second.
        gangHall.RefreshNoticeIfDimiss();
    }

	public void OpenGangWar(GangWarBattleState gangWarBattleState,bool isApply = false)
	{
		// Both war windows are looked up first so that any open instance can be closed before the
		// window is opened again with the new state.
		WindowBase gangWarSingUpPanel = WindowStack.Instance.GetWindow (WindowResId.GangWarSignUpPanel);
		WindowBase gangWarBattlePanel = WindowStack.Instance.GetWindow (WindowResId.GangWarPanel);


		switch (gangWarBattleState) 
		{
		// Enrolling and enroll-timeout both reopen the sign-up window and differ only in the
		// second SetState argument, false or true; both hide the war effect.
		case GangWarBattleState.EnrollingState:
			if (gangWarSingUpPanel != null) 
			{
				WindowStack.Instance.CloseWindow (WindowResId.GangWarSignUpPanel);
			}
			GangWarSignUp gangWarSignUp = WindowStack.Instance.OpenWindow (WindowResId.GangWarSignUpPanel,this.gangPanel) as GangWarSignUp;
			gangWarSignUp.SetState (isApply, false, GangWarBattleState.EnrollingState);

			HideGangEffect ();
			break;
		case GangWarBattleState.EnrollTimeOutState:
			if (gangWarSingUpPanel != null) 
			{
				WindowStack.Instance.CloseWindow (WindowResId.GangWarSignUpPanel);
			}
			gangWarSignUp = WindowStack.Instance.OpenWindow (WindowResId.GangWarSignUpPanel,this.gangPanel) as GangWarSignUp;
			gangWarSignUp.SetState (isApply, true, GangWarBattleState.EnrollTimeOutState);

			HideGangEffect ();
			break;
		case GangWarBattleState.GangWarBattleState:
			// After an application, both war windows close and the battle window opens with the
			// same state and isApply.
			if (isApply) 
			{
				if (gangWarBattlePanel != null) 
				{
					WindowStack.Instance.CloseWindow (WindowResId.GangWarPanel);
				}
				if (gangWarSingUpPanel != null) 
				{
					WindowStack.Instance.CloseWindow (WindowResId.GangWarSignUpPanel);
				}

				GangWar gangwarPanel = WindowStack.Instance.OpenWindow (WindowResId.GangWarPanel,this.gangPanel) as GangWar;

				gangwarPanel.Show (gangWarBattleState, isApply);

				ShowGangEffect ();
			} 
			else 
			{
                // Without an application, the battle state opens the sign-up window in battle
                // state instead of the battle window.
                if (gangWarSingUpPanel != null)
                {
                    WindowStack.Instance.CloseWindow(WindowResId.GangWarSignUpPanel);
                }
                gangWarSignUp = WindowStack.Instance.OpenWindow(WindowResId.GangWarSignUpPanel, this.gangPanel) as GangWarSignUp;
                gangWarSignUp.SetState(false, true, GangWarBattleState.GangWarBattleState);

                HideGangEffect();
            }
			break;
		case GangWarBattleState.BattleResult:
            // When IsLeaveTime is 1 the result is skipped completely, leaving the open windows and
            // the effect as they are.
            if (GlobalData.GangDataMng.IsLeaveTime == 1) { return; }
            if (gangWarSingUpPanel != null)
            {
                WindowStack.Instance.CloseWindow(WindowResId.GangWarSignUpPanel);
            }
            gangWarSignUp = WindowStack.Instance.OpenWindow(WindowResId.GangWarSignUpPanel, this.gangPanel) as GangWarSignUp;
            gangWarSignUp.SetState(false, true, GangWarBattleState.BattleResult);

            HideGangEffect();
            break;
		// Other states change nothing.
		default:
			break;
		}
	}


	/// <summary>
	/// The effect is created the first time it is needed, under the war toggle with unit scale and
	/// a small offset, and is reused after that; it is shown only when isApply is true.
	/// </summary>
	public void ShowGangEffect(bool isApply = false)
	{
		if(isApply == false)
		{
			return;
		}

		if (effectGoObj == null) {
			effectGoObj = ResourceLoader.Instantiate(ResPath.EffectsPath+"Effect_JDgonghuizhan",toggleWar.gameObject);
			effectGoObj.transform.localScale = Vector3.one;
			effectGoObj.transform.localPosition = new Vector3 (-2, -7, 0);
		}
		effectGoObj.SetActive (true);

	}

	public void HideGangEffect()
	{
		// Hiding before the effect exists does nothing; once created, the object is only
		// deactivated, so ShowGangEffect can reuse it.
		if (effectGoObj == null) {
			return;
		}

		effectGoObj.SetActive (false);
	}
}
