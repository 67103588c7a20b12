/*
 * Drives the gang-war HUD. It binds labels, sprites and a rank list under the ExceptClose child,
 * wires their clicks to the GangWar instance given through SetGangWar, and listens on Messenger
 * for world chat, leader-command pushes and war-state changes. Awake calls ShowAll, which runs
 * Init once. SetGangWar must therefore be called before the close or map buttons are clicked,
 * because those handlers dereference gangWar. SetTimeLabel starts a one-second countdown that ends
 * the fight through GangWar and sets GangDataMng.IsLeaveTime; CloseCurAndOpen checks that flag and
 * OnDestroy resets it. SetListData builds a three-row ranking from
 * GlobalData.GangDataMng.gangWarInfo.
 */
using System;
using System.Linq;
using UnityEngine;
using Message;

public class GangWarMain : MonoBehaviour
{
    public const string UIPath = "Prefabs/Gang/";

    GameObject _helpPanel = null;
    /// <summary>
    /// Loads the GangHelpPanel prefab from Resources under UIPath and adds it as a child on first
    /// access, then returns the cached instance. A destroyed instance compares equal to null in
    /// Unity, so reading it after destruction loads the prefab again.
    /// </summary>
    GameObject helpPanel
    {
        get
        {
            if (_helpPanel == null)
            {
                GameObject helpPrefab = Resources.Load<GameObject>(UIPath + "GangHelpPanel");
                _helpPanel = NGUITools.AddChild(gameObject, helpPrefab);
            }
            return _helpPanel;
        }
    }
    private bool init;
    protected UILabel Label_MyScore;
    protected UILabel Label_Score;

	protected UILabel Label_TimeName;
	protected UILabel Label_Time;
	
	protected UILabel lblRankNum1;
	protected UILabel lblRankNum2;
	protected UILabel lblGangName;
	protected UILabel lblGangScore;
	
	protected UILabel lblPlayerName;
    protected UILabel lblPlayerScore;
    
    protected Transform exceptCloseBtn;
    
    protected UISprite BtnSprite_bth_guanbi;
    protected UISprite BtnSprite_btn_zhujiemian_liaotian;
    protected UISprite BtnSprite_Fangda;
    protected UISprite BtnSprite_Suoxiao;
    protected UISprite BtnSprite_Jiangbei;
    protected UISprite BtnSprite_Help;
    
	protected UITextList textList;
    
    private UISprite toggleObj;
    private GameObject rankPanel;

	
    /// <summary>
    /// Runs once per component, guarded by init. Every lookup is relative to the ExceptClose child,
    /// and Find returns null for a path that does not exist, so a renamed prefab node shows up here
    /// as a null reference on GetComponent.
    /// </summary>
    protected void Init()
    {
        if (init)
        {
            return;
        }
        init = true;
        
        exceptCloseBtn = transform.Find("ExceptClose");
        BtnSprite_bth_guanbi = exceptCloseBtn.Find("BtnSprite_bth-guanbi").GetComponent<UISprite>();

        BtnSprite_Jiangbei = exceptCloseBtn.Find("TopRight/BtnSprite_Jiangbei").GetComponent<UISprite>();
        UILabel label = exceptCloseBtn.Find("TopRight/BtnSprite_Jiangbei/Label").GetComponent<UILabel>();
        label.text = LS.Str("file_cs_GameLabelConstant_58");

        toggleObj = exceptCloseBtn.Find("TopRight/ButtonToggle/Sprite").GetComponent<UISprite>();
        rankPanel = exceptCloseBtn.Find("TopRight/GangWarRankPanel").gameObject;

        Label_Score = exceptCloseBtn.Find("TopLeft/spriteBg/Label_Gonghuijifen").GetComponent<UILabel>();
        Label_MyScore = exceptCloseBtn.Find("TopLeft/spriteBg/Label_Wodejifen").GetComponent<UILabel>();

        Label_TimeName = exceptCloseBtn.Find("TopCenter/lblTimeName").GetComponent<UILabel>();
		Label_TimeName.text = LS.Str("gang_war01");
        Label_Time = exceptCloseBtn.Find("TopCenter/lblTime").GetComponent<UILabel>();
        
        lblRankNum1 = exceptCloseBtn.Find("TopRight/GangWarRankPanel/danRank/lblRank1").GetComponent<UILabel>();
		lblRankNum2 = exceptCloseBtn.Find("TopRight/GangWarRankPanel/danRank/lblRank2").GetComponent<UILabel>();
		lblGangName = exceptCloseBtn.Find("TopRight/GangWarRankPanel/danRank/lblGangName").GetComponent<UILabel>();
		lblGangScore = exceptCloseBtn.Find("TopRight/GangWarRankPanel/danRank/lblGangScore").GetComponent<UILabel>();
		lblPlayerName = exceptCloseBtn.Find("TopRight/GangWarRankPanel/danRank/lblPlayerName").GetComponent<UILabel>();
		lblPlayerScore = exceptCloseBtn.Find("TopRight/GangWarRankPanel/danRank/lblPlayerScore").GetComponent<UILabel>();
        
        BtnSprite_btn_zhujiemian_liaotian = exceptCloseBtn.Find("BottomLeft/spriteBg/BtnSprite_btn-zhujiemian_liaotian").GetComponent<UISprite>();
        textList = exceptCloseBtn.Find("BottomLeft/Chat").GetComponent<UITextList>();

        BtnSprite_Fangda = exceptCloseBtn.Find("BottomRight/BtnSprite_Fangda").GetComponent<UISprite>();
        BtnSprite_Suoxiao = exceptCloseBtn.Find("BottomRight/BtnSprite_Suoxiao").GetComponent<UISprite>();

        BtnSprite_Help = exceptCloseBtn.Find("BottomRight/BtnSprite_Help").GetComponent<UISprite>();
        label = exceptCloseBtn.Find("BottomRight/BtnSprite_Help/Label").GetComponent<UILabel>();
        label.text = LS.Str("ex_sc_strategos_star_info_0");
        // listContent is declared further down, next to SetListData. It must be assigned here
        // before SetRankData can push rows into it.
        listContent = exceptCloseBtn.Find("TopRight/GangWarRankPanel/ScrollView/ListContent").GetComponent<UIListContent>();
        var rankItemPrefab = ResourceLoader.Load("UI/Gang/GangWar/GangWarRankItem") as GameObject;
        
        // ComType and ItemRenderer give the list the component type and the prefab it uses for the
        // GangWarRankInfo rows that SetListData supplies.
        listContent.ComType = typeof(UIGangWarRankItem);
        listContent.ItemRenderer = rankItemPrefab;
        
        // Fills the fixed column headings once; the row values arrive later through SetListData.
        SetLabelData();
        
        // 点击 关闭按钮
        UIEventListener.Get(BtnSprite_bth_guanbi.gameObject).onClick = OnBtnSprite_bth_guanbiClick;
        // 点击聊天按钮
        UIEventListener.Get(BtnSprite_btn_zhujiemian_liaotian.gameObject).onClick = OnBtnSprite_btn_zhujiemian_liaotianClick;
        // 点击地图放大
        UIEventListener.Get(BtnSprite_Fangda.gameObject).onClick = OnBtnSprite_FangdaClick;
        // 点击地图缩小
        UIEventListener.Get(BtnSprite_Suoxiao.gameObject).onClick = OnBtnSprite_SuoxiaoClick;
        // 点击 详情
        UIEventListener.Get(BtnSprite_Jiangbei.gameObject).onClick = OnBtnSprite_JiangbeiClick;
        // 点击 帮助
        UIEventListener.Get(BtnSprite_Help.gameObject).onClick = OnBtnSprite_HelpClick;
        // 点击 聊天
        UIEventListener.Get(textList.gameObject).onClick = OnBtnSprite_btn_zhujiemian_liaotianClick;
        // 收起展开排行版
        UIEventListener.Get(toggleObj.gameObject).onClick = ClickToShowOrHide;
        // Init ends with the HUD hidden. ShowAll calls Init and then activates it again, so only a
        // direct call to Init leaves the HUD hidden.
        exceptCloseBtn.gameObject.SetActive(false);
	}
	//更新积分
	private void GC_GANG_WAR_GET_POINT_PROGRESS(object obj)
	{
		// The handler acts only on an error status, by showing the localized error text; a
		// successful packet changes nothing here.
		C2062_GC_GANG_WAR_GET_POINT_PROGRESS packet = (C2062_GC_GANG_WAR_GET_POINT_PROGRESS)obj;
		if(packet.status != (int)EnumData.ERROR_CODE.ERROR_SUCCESS)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(packet.status));
			return;
		}
	}

    void Awake()
    {
        // Running ShowAll first means Init has bound every UI reference before any of the
        // listeners below can fire.
        ShowAll();

        // Each AddListener here has a matching RemoveListener in OnDestroy with the same key and
        // delegate. Changing one without the other leaves a handler attached to a destroyed
        // object.
        Messenger.AddListener<string>("chat_new_world_msg", OnShowMsg);
        Messenger.AddListener<C2062_GC_GANG_WAR_PUSH_LEADER_CMD>(GangEvent.GANG_WAR_PUSH_CMD.ToString(), ShowScrollChat);
        Messenger.AddListener<C2062_GC_GET_GANG_WAR_STATE>(GangEvent.GANG_WAR_CHANGE_STATE.ToString(), CloseCurAndOpen);

        PlayBgMusic();
    }

    private void PlayBgMusic()
    {
        // Battle music starts only when the music setting is on; otherwise the current background
        // audio is left as it is.
        if (GlobalData.SettingVo.IsOpenMusic == true)
        {
            AudioPlayer.instance.OpenBackgroundMusic();
			AudioPlayer.instance.PlayBackgroundMusic(AudioEnum.Audio_Battle_Background_music_Chinese);
        }
    }

    void OnDestroy()
    {
        Messenger.RemoveListener<string>("chat_new_world_msg", OnShowMsg);
        Messenger.RemoveListener<C2062_GC_GANG_WAR_PUSH_LEADER_CMD>(GangEvent.GANG_WAR_PUSH_CMD.ToString(), ShowScrollChat);
        Messenger.RemoveListener<C2062_GC_GET_GANG_WAR_STATE>(GangEvent.GANG_WAR_CHANGE_STATE.ToString(), CloseCurAndOpen);

        if (timerTask != null)
        {
            TimerTaskManager.Instance.UnRegister(timerTask);
            timerTask = null;
        }

        // Clears the countdown flag that SetTimeLabel sets, so the next war panel handles WAR_END
        // state changes in CloseCurAndOpen again.
        GlobalData.GangDataMng.IsLeaveTime = 0;
    }

    void OnShowMsg(string str)
    {
        textList.Add(str);
    }

    public void ShowAll()
    {
        Init();
       
        exceptCloseBtn.gameObject.SetActive(true);
    }
    /// <summary>
    /// Calls Init itself, so it works in any order relative to ShowAll. myScore defaults to 0 when
    /// only the gang total is passed.
    /// </summary>
    public void SetScore(int score, int myScore = 0)
    {
        Init();
        Label_Score.text = LS.StrFormat("gang_war_ZongJiFen", score);
        Label_MyScore.text = LS.StrFormat("gang_war_WoDeJiFen", myScore);
    }
    
    GangWar gangWar;
    public void SetGangWar(GangWar gangWar)
    {
        this.gangWar = gangWar;
    }

    void OnBtnSprite_bth_guanbiClick(GameObject obj)
    {
        // Closes the war view first and then restores audio: with music on, Util.GetBigMapAudio is
        // called; with music off, background music is stopped.
        gangWar.CloseButtonClick();

        if (GlobalData.SettingVo.IsOpenMusic == true)
        {
            Util.Instance.GetBigMapAudio();
        }
        else
        {
            AudioPlayer.instance.CloseBackgroundMusic();
        }
    }
	// 打开帮战聊天
    void OnBtnSprite_btn_zhujiemian_liaotianClick(GameObject obj)
    {
        OpenGang();
    }
    
    /// <summary>
    /// Tracks whether the rank panel is shown. It flips only when a tween completes, so a click
    /// during a running tween sends the panel in the same direction again.
    /// </summary>
    bool isShowButtons = true;
    void ClickToShowOrHide(GameObject go)
    {
        // From hidden, the panel slides to local y -72 and the arrow turns back to 0 degrees over
        // 0.5 s. From shown, the panel slides to y 50 and the arrow turns to 180 degrees.
        if(isShowButtons == false)
        {
            LeanTween.moveLocalY(rankPanel, -72, 0.5f).onComplete = delegate() { isShowButtons = true; };
            LeanTween.rotateZ(toggleObj.gameObject, 0f, 0.5f);
        }
        else
        {
            LeanTween.moveLocalY(rankPanel, 50f, 0.5f).onComplete = delegate() { isShowButtons = false; };
            LeanTween.rotateZ(toggleObj.gameObject, 180f, 0.5f);
        }
        
        AudioManager.Play(AudioEnum.Audio_Button_Click);
    }

    void OpenGang()
    {
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        GangWar gangphp = WindowStack.Instance.GetWindow(WindowResId.GangWarPanel) as GangWar;
        // The chat opens only when the current scene is a BigMapInstance with a chatPanel, where
        // the panel is tweened in on the UNION channel. In any other scene the click only plays
        // the sound.
        BigMapInstance _map = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if (_map != null)
        {
            ChatPanel chatPanel = _map.chatPanel;
			
            if (chatPanel != null)
            {
                chatPanel.PlayTween(true, ChannelType.UNION);
            }
        }
    }
    void OnBtnSprite_FangdaClick(GameObject obj)
    {
        gangWar.FangDa();

    }
    void OnBtnSprite_SuoxiaoClick(GameObject obj)
    {
        gangWar.Suoxiao();
    }
    void OnBtnSprite_JiangbeiClick(GameObject obj)
    {
        // The store and help windows both receive the GangWar instance as their open argument.
        WindowStack.Instance.OpenWindow(WindowResId.GangWarStorePanel, gangWar);
    }
    void OnBtnSprite_HelpClick(GameObject obj)
    {
        // The result is cast with as, so OpenWindow must return a GangHelpPanel for this id;
        // otherwise help is null on the next line.
        GangHelpPanel help = WindowStack.Instance.OpenWindow(WindowResId.GangHelpPanel, gangWar) as GangHelpPanel;
        help.GangWarHelpSet();
    }

	public void SetRankData()
	{
		SetListData();
	}

    TimerTask timerTask;
    long endTime;
    /// <summary>
    /// remainTime is compared with TimeConst.msOfMinute, so it is treated as milliseconds. The
    /// countdown starts only when remainTime is nonzero and at most ten such minutes; otherwise the
    /// time labels are hidden.
    /// </summary>
    public void SetTimeLabel(C2062_GC_GANG_WAR_END_TIME data)
    {
        if (data == null)
            return;
        endTime = data.remainTime;
        if (endTime != 0 && endTime <= 10 * TimeConst.msOfMinute)
        {
            SetTimeState(true);
            // Unregisters the previous loop before registering a new one, so a repeated end-time
            // packet replaces the running countdown instead of adding a second one.
            TimerTaskManager.Instance.UnRegister(timerTask);
            timerTask = TimerTaskManager.Instance.RegisterLoop(UpdateTime, 1.0f);
            // Marks the countdown as running; CloseCurAndOpen skips its WAR_END handling while
            // this value is 1.
            GlobalData.GangDataMng.IsLeaveTime = 1;
        }
        else
        {
            SetTimeState(false);
        }

    }
    /// <summary>
    /// Called by the loop timer about once a second. It shows endTime and then subtracts
    /// TimeConst.msOfSecond. Example with a step of 1000 and endTime 2500: the label shows 2500,
    /// then 1500; on the third tick 500 is below 1000, so the loop stops, the labels hide and
    /// GangWar.SetZhanDouJieShu runs.
    /// </summary>
    private void UpdateTime()
    {
        if (endTime < 1000)
        {
            TimerTaskManager.Instance.UnRegister(timerTask);
            SetTimeState(false);
            gangWar.SetZhanDouJieShu();
            return;
        }
        string timeStr = TimeUtility.FormatSecTime(endTime, 2);
        Label_Time.text = timeStr;
        endTime -= 1 * TimeConst.msOfSecond;
    }
    /// <summary>
    /// Reacts only to WAR_END and only when no countdown is running. It closes the war view, then
    /// reopens the gang war in the WAR_END state, provided GangMainPanel is open and its
    /// isRequestOpenGangWar is true.
    /// </summary>
    private void CloseCurAndOpen(C2062_GC_GET_GANG_WAR_STATE data)
    {
        if (data.state == (int)GangWarBattleState.WAR_END && GlobalData.GangDataMng.IsLeaveTime != 1)
        {
            gangWar.CloseButtonClick();
            GangMainPanel gangMain = WindowStack.Instance.GetWindow(WindowResId.GangMainPanel) as GangMainPanel;
            if (gangMain == null)
            {
                return;
            }
            if (gangMain.isRequestOpenGangWar == true)
            {
                gangMain.OpenGangWar(GangWarBattleState.WAR_END);
            }
        }
    }

    void SetTimeState(bool isShow)
    {
        // Returns without effect if Init has not yet bound the time labels.
        if (Label_TimeName == null)
        {
            return;
        }
        Label_TimeName.gameObject.SetActive(isShow);
        Label_Time.gameObject.SetActive(isShow);
    }

    void SetLabelData()
    {
        lblRankNum1.text = lblRankNum2.text = LS.Str("rankinglist_paiming");
        lblGangName.text = LS.Str("ex_c_function_open_info_6");
        lblGangScore.text = LS.Str("gang_war02");
        lblPlayerName.text = LS.Str("gang_war04");
        lblPlayerScore.text = LS.Str("gang_war03");
    }

    UIListContent listContent;
    /// <summary>
    /// Always builds exactly three rows, ranked 1 to 3, pairing the i-th gang entry with the i-th
    /// player entry. Example: two gangs and five players give a third row with isShowGang false and
    /// isShowPlayer true, so it shows player 3 only. Entries beyond the third are ignored.
    /// </summary>
    void SetListData()
    {
        var listData = new ListCollection();
        for (int i = 0; i < 3; i++ )
        {
            var rankInfo = new GangWarRankInfo();
            rankInfo.rankNum = i + 1;
            if (i < GlobalData.GangDataMng.gangWarInfo.gangRankList.Count)
            {
                rankInfo.gangName = GlobalData.GangDataMng.gangWarInfo.gangRankList[i].name;
                rankInfo.gangScore = GlobalData.GangDataMng.gangWarInfo.gangRankList[i].score;
                rankInfo.isShowGang = true;
            }
            else
            {
                rankInfo.isShowGang = false;
            }
            if (i < GlobalData.GangDataMng.gangWarInfo.playerRankList.Count)
            {
				rankInfo.playerName = GlobalData.GangDataMng.gangWarInfo.playerRankList[i].name;
				rankInfo.playerScore = GlobalData.GangDataMng.gangWarInfo.playerRankList[i].score;
                rankInfo.isShowPlayer = true;
            }
            else
            {
                rankInfo.isShowPlayer = false;
            }
            listData.Add(rankInfo);
        }
        // Assigning DataProvider hands the new rows to listContent, so Init must have run before
        // this.
        listContent.DataProvider = listData;
    }

    void ShowScrollChat(C2062_GC_GANG_WAR_PUSH_LEADER_CMD data)
    {
        string str;
        // The gang_war_point table is read with id data.point + 1. pointData is used below without
        // a null check, so that id must exist in the table.
        Gang_war_pointData pointData = DATA.GetItemInFileById("gang_war_point", data.point + 1) as Gang_war_pointData;
        
        // Command 0 selects the gang_war12 text and any other value selects gang_war13. Both are
        // filled with the own gang name and the point's localized name.
        if (data.command == 0)
        {
            str = string.Format(LS.Str("gang_war12"), GlobalData.GangDataMng.GetGangInfo().Name, LS.Str(pointData.name));
        }
        else
        {
            str = string.Format(LS.Str("gang_war13"), GlobalData.GangDataMng.GetGangInfo().Name, LS.Str(pointData.name));
        }
        // The command value is appended after a $, so the scroll tooltip receives it together with
        // the text.
        str += "$" + data.command;
        ApplicationGlobal.tooltip.TooltipGangChatScroll(str);    
    }
}
