/*
 * Gang hall tab of the gang main window. Initialize resolves its widgets, asks GangController for
 * the gang war state and hall data, and subscribes to gang update, log and level-up messages,
 * which Dispose removes. Update messages redraw the info block from GlobalData.GangDataMng and
 * rebuild the log list, while a level-up message requests the gang again and so feeds back into
 * the update path. Chairman-only clicks open the icon picker and the notice editor. The owning
 * GangMainPanel pushes war state, notice and dismissal countdown through the public setters.
 */
using UnityEngine;
using System.Collections.Generic;
using System;

public class GangHall : WindowControl
{
    public GangMainPanel gangMainPanel;
    private UILabel labelGangName;
    private UILabel labelChairman;
    private UILabel labelID;
    private UILabel labelLevel;
    private UILabel labelContribute;

	private UILabel labelContributeValue;
    private UILabel labelNotice;

    private UILabel labelGangWarNotice;
    private UILabel labelClickTex;
    private UIToggle toggleIcon;
    private UIToggle toggleNotice;

    private UISprite spriteIcon;

    private UISlider progressBarContribute;

    /// <summary>
    /// Spawned log rows, destroyed and rebuilt on every log refresh.
    /// </summary>
    private List<GangLogItem> gangLogs;

    private UIScrollView scrollViewLog;
    private GameObject grid;
    private GameObject gangLogItem;
    /// <summary>
    /// The scroll view's original local position, captured once in Initialize and used as the base
    /// for every spring target.
    /// </summary>
    private Vector3 scrollViewPos = Vector3.zero;
    /// <summary>
    /// Running sum of log row heights during a rebuild, reset to 0 each time.
    /// </summary>
    private int scrollViewHeight;

    public override void Initialize()
    {
        gangLogs = new List<GangLogItem>();

        labelGangName = Find("LabelGangName") as UILabel;
        labelChairman = Find("LabelChairman") as UILabel;
        labelID = Find("LabelID") as UILabel;
        labelLevel = Find("LabelLevel") as UILabel;

        labelContribute = Find("LabelContribute") as UILabel;

		labelContributeValue = Find("LabelContributeValue") as UILabel;
        labelNotice = Find("LabelNotice") as UILabel;
        labelNotice.text = string.Empty;
        labelGangWarNotice = Find("LabelGangWarNotice") as UILabel;        
        toggleIcon = Find("SpriteIcon") as UIToggle;
        toggleNotice = Find("ButtonNotice") as UIToggle;
        spriteIcon = toggleIcon.gameObject.GetComponent<UISprite>();
        labelClickTex = Find("lblClick") as UILabel;
        progressBarContribute = Find("ProgressBarContribute") as UISlider;
        labelClickTex.text = LS.Str("gang_mainui_label");
        scrollViewLog = Find("Log") as UIScrollView;
        grid = Find("Grid") as GameObject;
        // Template row; each log entry gets a clone, which is then activated.
        gangLogItem = Find("GangLogItem") as GameObject;
        scrollViewPos = scrollViewLog.transform.localPosition;

        UIEventListener.Get(toggleIcon.gameObject).onClick = OnChangeIconBtnClick;
        UIEventListener.Get(toggleNotice.gameObject).onClick = OnNoticeLabelClick;
        // Clears the main panel's war-request flag before asking the server for the war state.
        gangMainPanel.isRequestOpenGangWar = false;
        GangController.Instance.CG_GET_GANG_WAR_STATE();
        GangController.Instance.CG_GET_GANG_HALL();
        Messenger.AddListener(GangEvent.UPDATE_GANG.ToString(), SetGangHallAll); 
        Messenger.AddListener(GangEvent.GET_GANG_HALL_LOG.ToString(),SetGangHallLog);
        // Listens for a raw protocol id; the handler only triggers a fresh gang request.
        Messenger.AddListenerProtocol(20351056.ToString(), GC_GANG_LEVEL_UP);
    }
    public override void Dispose()
    {
        Messenger.RemoveListener(GangEvent.UPDATE_GANG.ToString(), SetGangHallAll); 
        Messenger.RemoveListener(GangEvent.GET_GANG_HALL_LOG.ToString(), SetGangHallLog);
        Messenger.RemoveListenerProtocol(20351056.ToString(), GC_GANG_LEVEL_UP);
    }
    /// <summary>
    /// 点击更换图标点击事件；
    /// </summary>
    /// <param name="obj"></param>
    void OnChangeIconBtnClick(GameObject obj)
    {
        // Non-chairmen get no response, and SetGangHallInfo also hides the click hint label for
        // them.
        if(!GlobalData.GangDataMng.IsChairman())
        {
            return;
        }
        WindowStack.Instance.OpenWindow(WindowResId.GangIconSelectPanel, gangMainPanel, false);
        // The picker is fetched again after opening, seeded with the current icon, and given
        // ChangeIcon as its result callback.
        GangSelectIconPanel gangIconPanel = WindowStack.Instance.GetWindow(WindowResId.GangIconSelectPanel) as GangSelectIconPanel;
        if (gangIconPanel != null)
        {
            int IconNumber = GlobalData.GangDataMng.GetGangInfo().IconId;
            gangIconPanel.SetIconData(IconNumber);
            gangIconPanel.SetIcon = ChangeIcon;
        }
    }
    void ChangeIcon(int iconId)
    {
        // The sprite changes at once, before the server answers.
        spriteIcon.spriteName = "gonghui-" + iconId;
        int gangColor = GlobalData.GangDataMng.GetGangInfo().gangColor;
        // A stored colour of 0 is sent as 1. The current notice is sent back unchanged, so only
        // the icon changes.
        if(gangColor == 0)
        {
            gangColor = 1;
        }
        GangController.Instance.CG_SET_INFO(iconId, gangColor, GlobalData.GangDataMng.GetGangInfo().Notice);
    }

    /// <summary>
    /// 点击公告文本与图片
    /// </summary>
    /// <param name="go"></param>
    void OnNoticeLabelClick(GameObject go)
    {
        if(!GlobalData.GangDataMng.IsChairman())
        {
            return;
        }
        string str = GlobalData.GangDataMng.GetGangInfo().Notice;
        // Chairman only; the current notice text is handed to the editor as GANG_NOTICE.
        GangNoticePanel gangNoticePanel = WindowStack.Instance.OpenWindow(WindowResId.GangNoticePanel, gangMainPanel, false) as GangNoticePanel;
        gangNoticePanel.SetNotice(str, NoticeType.GANG_NOTICE);

    }

    /// <summary>
    /// 同时设置帮派信息与帮派日志；
    /// </summary>
    private void SetGangHallAll()
    {
        SetGangHallInfo();
        SetGangHallLog();
    }

    /// <summary>
    /// 设置帮派信息；
    /// </summary>
    private void SetGangHallInfo()
    { 
     GangMyVo gangMyVo = GlobalData.GangDataMng.GetGangInfo();        
     // Without gang info nothing is redrawn.
     if (gangMyVo == null)
     {
        return;
     }

        bool isChairman = GlobalData.GangDataMng.IsChairman();
        labelClickTex.gameObject.SetActive(isChairman);


        //帮派Icon 序号
        spriteIcon.spriteName = "gonghui-" + gangMyVo.IconId.ToString();
        //帮派名称
        labelGangName.text = gangMyVo.Name;
        //帮主名称
        labelChairman.text = LS.Str("gang_xinxi01") + gangMyVo.ChairmanName;
        //帮派ID
        labelID.text = LS.Str("gang_xinxi02") + GlobalData.GangDataMng.gangId;
        //帮派等级
        labelLevel.text = LS.Str("gang_xinxi03") + gangMyVo.Level;

        //物品贡献；
        labelContribute.text = LS.Str("gang_xinxi04");
		// The exp of the current level's row is used as the denominator in both the text and the
		// progress bar.
		int level = GlobalData.GangDataMng.GetLevelData (gangMyVo.Level).exp;

		labelContributeValue.text = gangMyVo.TotalContribute + "/" + level;

        //贡献条
        progressBarContribute.value = (float)gangMyVo.TotalContribute/(float)level;


    }
    /// <summary>
    /// 设置帮派日志；
    /// </summary>
    private void SetGangHallLog()
    { 
        // Old rows are destroyed before the rebuild, so repeated updates do not pile up rows.
        for (int i = 0; i < gangLogs.Count; i++)
        {
            Destroy(gangLogs[i].gameObject);
        }
        gangLogs.Clear();
        scrollViewHeight = 0;
        List<GangLogVo> gangLog =  GlobalData.GangDataMng.GetGangLog();
        
        if(gangLog.Count >0)
        {
            for (int i = 0; i <gangLog.Count;i++)
            {
                GameObject obj = NGUITools.AddChild(grid,gangLogItem);
                obj.SetActive(true);
                GangLogItem gangLogItems = obj.GetComponent<GangLogItem>();
                gangLogItems.SetData(gangLog[i]);
                gangLogs.Add(gangLogItems);
                // Each row sits at the running total including its own height: rows of height 40
                // and 30 land at y 40 and 70.
                scrollViewHeight = scrollViewHeight + gangLogItems.height;
                gangLogItems.transform.localPosition = new Vector3(0,scrollViewHeight);
                // The scroll view springs down by the running height from its saved position, with
                // strength 5. Because this runs on each pass, the last target uses the full total,
                // for example the saved y minus 70.
                SpringPanel.Begin(scrollViewLog.gameObject,new Vector3(scrollViewPos.x, scrollViewPos.y -scrollViewHeight),5);
            }
        }
     }
    /// <summary>
    /// 帮派升级后重新请求帮派信息
    /// </summary>
    /// <param name="val"></param>
    void GC_GANG_LEVEL_UP(object val)
    {
        GangController.Instance.CG_GET_GANG();
    }

    public void SetNotice(string text)
    {
        // A null or empty notice falls back to the localized default text.
        if (string.IsNullOrEmpty(text))
        {
            text = LS.Str("gang_gonggao");
        }
        labelNotice.text = text;
    }
    public void SetGangWarNotice(GangWarBattleState gangWarBattleState, bool isApply)
    {
        // Fee entry from the common table; its val replaces {LEVEL} in the apply and end texts.
        CommonData onAccessFee = (CommonData)DATA.GetItemInFileById("common", 2062004);// 报名费

        Gang_logData logData = null;
        // Each state loads one gang_log row and shows its localized text, and a missing row leaves
        // the label unchanged. Only JJC_OPEN shows the gang effect, passing isApply; the other
        // listed states hide it, and unlisted states change nothing.
        switch (gangWarBattleState)
        {
            case GangWarBattleState.BD_APPLY:  
            //报名前状态显示报名费用                    
                logData = (Gang_logData)DATA.GetItemInFileById("gang_log", 10);
                if (logData != null)
                {
                    labelGangWarNotice.text = LS.StrWithCharp(logData.__log).Replace("{LEVEL}", onAccessFee.val);// 显示报名费对应字符串信息      
                }
                gangMainPanel.HideGangEffect();
                break;
            
            case GangWarBattleState.JJC_INITGANG:   
            // 显示初始化对战状态  
            
                logData = (Gang_logData)DATA.GetItemInFileById("gang_log", 11);
                if (logData != null)
                {
                    labelGangWarNotice.text = LS.StrWithCharp(logData.__log); // 显示初始化
                } 
                gangMainPanel.HideGangEffect();
                break;
            
            case GangWarBattleState.JJC_OPEN:// 开放对战状态
            //对战状态具体细节显示
                logData = (Gang_logData)DATA.GetItemInFileById("gang_log", 12);
                if (logData != null)
                {
                    labelGangWarNotice.text = LS.StrWithCharp(logData.__log); // 具体对战状态
                } 
                gangMainPanel.ShowGangEffect(isApply);
                break;
            
            case GangWarBattleState.JJC_END://结束状态，等待下次对战
                logData = (Gang_logData)DATA.GetItemInFileById("gang_log", 13);
                if (logData != null)
                {
                    labelGangWarNotice.text = LS.StrWithCharp(logData.__log).Replace("{LEVEL}", onAccessFee.val); // 显示报名费对应字符串信息                  
                } 
                gangMainPanel.HideGangEffect();
                break;
            default:break;
        }
    }
    public void RefreshNoticeIfDimiss()
    {
        long serverTime = TimeManager.Instance.ServerTimeNow;
        GangMyVo myGang =  GlobalData.GangDataMng.GetGangInfo();
        // A positive DismissTime means dismissal is pending, and the label shows DismissTime minus
        // server time: 5000 minus 2000 passes 3000 to TimeString.
        if (myGang.DismissTime > 0L)
        {
            long leftTime = myGang.DismissTime - serverTime;
            string leftTimeString = CommonUtil.TimeString(leftTime);
            labelNotice.text = LS.Str("gang_lghjshsy")+ leftTimeString;
        }
        else
        {
            // With no pending dismissal, the main panel's showDissmissTime flag is cleared and the
            // normal notice is restored.
            gangMainPanel.showDissmissTime = false;
            labelNotice.text = myGang.Notice;
        }
    }
}
