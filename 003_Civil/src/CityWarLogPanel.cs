/*
 * Shows the city-war log and the stored rewards. Each enable sends a log request to the data
 * model. The reply (SetCityWarLogData) and pushed entries (SetCityAddWarLog) take the same path.
 * Log rows are rebuilt from GlobalData.CitySystemVo.cityWarLogVoList, and the reward grid is
 * rebuilt one frame later from the message. The claim button is then switched by the reward count.
 * Claiming sends a request only while isReceiver is set, and GetHoldRewards clears it when the
 * claim succeeds.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;

/// <summary>
/// 城战日志
/// </summary>

public class CityWarLogPanel : JallavanDialogBase
{
    private GameObject btnClose;
    private GameObject logItem;
    private GameObject awardItem;
    private GameObject btnGet;
    private GameObject logGrid;

    private UILabel lblHint;
    private UILabel lblGet;
    private UILabel lblNull;
    private UISprite spriteBg;

    private UIGrid listAwardGrid;
    private UIScrollView scrollViewLog;

    private List<CityWarAwardItem> awardList;
    private List<CityWarLogItem> logList;
    /// <summary>
    /// Running total of row heights plus a 5-pixel gap per row. It is reset on every rebuild and on
    /// Dispose.
    /// </summary>
    private int scrollViewHeight;
    private Vector3 scrollViewPos = Vector3.zero;
    /// <summary>
    /// Set only by SetLogData when at least one reward is listed, and cleared by GetHoldRewards. It
    /// gates OnReceiveAward.
    /// </summary>
    private bool isReceiver;

    protected override void Initialize()
    {
        base.Initialize();
        btnGet = Find("ButtonGet") as GameObject;
        btnClose = Find("Button_Back") as GameObject;
        logItem = Find("logItem") as GameObject;
        awardItem = Find("awardItem") as GameObject;
        logGrid = Find("logGrid") as GameObject;
        spriteBg = Find("background") as UISprite;

        listAwardGrid = Find("awardGrid") as UIGrid;
        scrollViewLog = Find("logScrollView") as UIScrollView;
        lblHint = Find("LabelTips") as UILabel;
        lblGet = Find("lblGet") as UILabel;
        lblNull = Find("LabelNullTips") as UILabel;

        (Find("Label_Title") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_9");
        (Find("lblDepot") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_10");
        lblHint.text = LS.Str("ex_c_city_war_ui_desc_11");
        lblNull.text = LS.Str("ex_c_city_war_ui_desc_12");
        // Both tips start hidden, and SetLogData later decides which one appears.
        lblNull.gameObject.SetActive(false);
        lblHint.gameObject.SetActive(false);

        awardList = new List<CityWarAwardItem>();
        logList = new List<CityWarLogItem>();

        UIEventListener.Get(btnClose.gameObject).onClick = OnClosePanel;
        UIEventListener.Get(btnGet.gameObject).onClick = OnReceiveAward;
    }

    protected override void Dispose()
    {
        base.Dispose();
        scrollViewHeight = 0;
    }

    protected override void OnEnable()
    {
        base.OnEnable();
        // A new request is sent on every enable, so reopening the panel always refetches the logs.
        CitySystemDataModel.Instance.CG_CITY_GET_WAR_LOGS();
    }

    private void OnReceiveAward(GameObject go)
    {
        // Ignores clicks once a claim has succeeded, until a later update lists rewards again.
        if (!isReceiver) return;
        CitySystemDataModel.Instance.CG_CITY_GET_HOLD_REWARDS();
    }

    /// <summary>
    /// 领取成功接受消息
    /// </summary>
    public void GetHoldRewards()
    {
        isReceiver = false;
        spriteBg.color = Color.black;
        lblGet.text = LS.Str("ex_c_city_war_ui_desc_13");
    }

    public void SetCityWarLogData(C3036_GC_CITY_GET_WAR_LOGS data)
    {
        // Unity cannot start a coroutine on an inactive object, so updates arriving while the
        // panel is hidden are dropped.
        if (!gameObject.activeInHierarchy) return;
        SetLogList();
        StartCoroutine(SetAwardList(data.rewardList));
        // Rewards come from the message, but the log rows come from global data that must already
        // hold the new entries.
        SetLogData(data.rewardList.Length);
    }

    /// <summary>
    /// 推送日志
    /// </summary>
    public void SetCityAddWarLog(C3036_GC_PUSH_CITY_ADD_WAR_LOG data)
    {
        if (!gameObject.activeInHierarchy) return;
        SetLogList();
        StartCoroutine(SetAwardList(data.rewardList));
        SetLogData(data.rewardList.Length);
    }
    /// <summary>
    /// 设置日志
    /// </summary>
    /// <param name="listCount"></param>
    private void SetLogData(int listCount)
    {
        // For example, three rewards show the button with a white background and the hint. Zero
        // rewards hide the button and show the empty-tip label instead.
        if (listCount > 0)
        {
            btnGet.SetActive(true);
            isReceiver = true;
            lblHint.gameObject.SetActive(true);
            lblNull.gameObject.SetActive(false);
            lblGet.text = LS.Str("ex_c_city_war_ui_desc_14");
            spriteBg.color = Color.white;
        }
        else
        {
            btnGet.SetActive(false);
            lblHint.gameObject.SetActive(false);
            lblNull.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 设置日志列表
    /// </summary>
    private void SetLogList()
    {
        // The count is read once before the loop. Destroy is deferred, so the list can be cleared
        // right after it.
        for (int i = 0, count = logList.Count; i < count; i++)
        {
            GameObject.Destroy(logList[i].gameObject);
        }
        logList.Clear();
        scrollViewHeight = 0;
        List<CityWarLogVo> logListVo = GlobalData.CitySystemVo.cityWarLogVoList;
        var count1 = logListVo.Count;
        for (int i = 0; i < count1; i++)
        {
            GameObject go = NGUITools.AddChild(logGrid, logItem);
            go.SetActive(true);
            CityWarLogItem Item = ScriptManager.Instance.WrapperScriptBehaviour<CityWarLogItem>(go, string.Empty);
            Item.Initialize();
            Item.SetLogData(logListVo[i]);
            logList.Add(Item);
            // Each row sits at the cumulative height, including itself. Rows of height 40 and 60
            // are placed at y=45 and y=110.
            scrollViewHeight += Item.height + 5;
            Item.transform.localPosition = new Vector3(0, scrollViewHeight);
            // This runs on every iteration, but each call retargets the spring. The last call,
            // with the full height, decides where the view settles. scrollViewPos stays at zero
            // here.
            SpringPanel.Begin(scrollViewLog.gameObject, new Vector3(scrollViewPos.x, scrollViewPos.y - scrollViewHeight), 5f);
        }
    }
    /// <summary>
    /// 设置奖励列表
    /// </summary>
    /// <param name="dataList"></param>
    private IEnumerator SetAwardList(RewardList[] dataList)
    {
        // StartCoroutine runs up to this yield immediately, so the rest runs on the next frame,
        // after the caller's SetLogData.
        yield return null;

        int count = awardList.Count;
        for (int i = 0; i < count; i++)
        {
            // DestroyImmediate removes the old items at once, so Reposition at the end lays out
            // only the new children.
            GameObject.DestroyImmediate(awardList[i].gameObject);
        }
        awardList.Clear();
        for (int i = 0, n = dataList.Length; i < n; i++)
        {
            GameObject go = NGUITools.AddChild(listAwardGrid.gameObject, awardItem);
            go.SetActive(true);
            CityWarAwardItem Item = ScriptManager.Instance.WrapperScriptBehaviour<CityWarAwardItem>(go, string.Empty);
            Item.Initialize();
            Item.SetAwardData(dataList[i]);
            awardList.Add(Item);
        }
        // Lays out the new children in grid order.
        listAwardGrid.Reposition();
    }

    private void OnClosePanel(GameObject go)
    {
        Close();
    }
}
