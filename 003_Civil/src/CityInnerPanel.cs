/*
 * Runs the inner screen of a city war: it shows the city background, flame and scene effects, the
 * holding gang's flag, a protection countdown, and lists of strongholds and defenders.
 * SetCityInnerData is the entry point; it asks the server for hold info, and the GET_HOLD_INFO
 * reply arrives through Messenger in SetCityHoldData, which builds the lists and starts the timer.
 * Later pushes (stronghold changes, attacks, enter and leave) update single items or rebuild the
 * defender grid. The listeners added in Initialize are removed in Dispose, and the timer is also
 * unregistered there.
 */
using System.Collections;
using System.Collections.Generic;
using Config;
using TalveLio;
using UnityEngine;

public class CityInnerPanel : JallavanDialogBase
{
    #region UI
    //标题
    private UIButton btnTips;
    private UIButton btnBack;
    private UISprite gangFlagIcon;
    private UILabel lblTitle;
    private UILabel lblTimer;
    private UILabel lblGangName;
    private UILabel lblFlagName;
    private GameObject strongHoldParent;
    private GameObject itemPrefab;
    private GameObject itemObj;
    //聊天
    private UIButton btnChat;
    //喇叭
    private UIButton btnBroadcast;
    private GameObject quickChatObj;
    //商店
    private UIButton btnShop;
    //日志
    private UIButton btnLog;
    private UISprite logRedHint;
    //特效
    private GameObject protectObj;
    //保卫提示
    private GameObject parentObj;

    private UITexture cityWarBg;

    private GameObject flagEffectObj;
    private GameObject flagParent;
    private TweenPosition tweenPosition;
    //据点守护者
    private UIGrid denfenseGrid;
    private GameObject sceneEffect;

    private GameObject topLeftObj;
    private GameObject centerObj;
    #endregion
    #region 
    /// <summary>
    /// Protection end time as sent by the server; UpdateTime treats it as milliseconds on the same
    /// clock as ServerTimeNow.
    /// </summary>
    private long endTimes;
    /// <summary>
    /// Whole seconds of protection left, refreshed by UpdateTime and read by GetProtectEffect one
    /// frame later.
    /// </summary>
    private long leftTimes;

    public MainUIQuickChatPanel mainUIQuickChatPanel;
    /// <summary>
    /// Handle of the one-second loop; kept so it can be unregistered before a new loop is
    /// registered and when the panel is disposed.
    /// </summary>
    private TimerTask timerTask;
    //城池信息
    private CitySystemItemVo citySystemItemVo;
    private List<CityWarDefenseItem> cityWarDefenseItemList;

    //据点列表
    private List<CityWarStrongHoldItem> strongholdList;
    private List<GameObject> flameEffectList;//火光效果
    #endregion
    #region [MedthodName]
    protected override void Initialize()
    {
        base.Initialize();
        btnTips = Find("ButtonTips") as UIButton;
        btnBack = Find("BackBtn") as UIButton;
        btnChat = Find("ButtonChat") as UIButton;
        btnBroadcast = Find("ButtonHorn") as UIButton;
        btnShop = Find("ButtonShop") as UIButton;
        btnLog = Find("ButtonLog") as UIButton;
        itemPrefab = Find("CastellanItem") as GameObject;
        strongHoldParent = Find("StrongHoldObj") as GameObject;
        itemObj = Find("Item") as GameObject;
        quickChatObj = Find("QuickChatPanel") as GameObject;
        parentObj = Find("Sprite") as GameObject;
        flagParent = Find("flagTexture") as GameObject;
        topLeftObj = Find("TopLeft") as GameObject;
        centerObj = Find("centerObj") as GameObject;
        cityWarBg = Find("Texture") as UITexture;
        gangFlagIcon = Find("FlagIcon") as UISprite;
        logRedHint = Find("SpriteRed") as UISprite;
        denfenseGrid = Find("defenseGrid") as UIGrid;
        lblTitle = Find("LabelTitle") as UILabel;
        lblTimer = Find("lblTimer") as UILabel;
        lblGangName = Find("lblGangName") as UILabel;
        lblFlagName = Find("lblName") as UILabel;
        UILabel lblTips = Find("lblTips") as UILabel;
        lblTips.text = LS.Str("ex_c_city_war_ui_desc_1");
        UILabel lblShop = Find("lblShop") as UILabel;
        lblShop.text = LS.Str("gang_shangdian");
        UILabel lblTambianBu = Find("Label") as UILabel;
        lblTambianBu.text = LS.Str("ex_c_city_war_ui_desc_2");

        logRedHint.gameObject.SetActive(false);
        quickChatObj.SetActive(true);
        // The quick chat panel is wrapped and set to the CityWar chat type before its Initialize
        // runs.
        mainUIQuickChatPanel = ScriptManager.Instance.WrapperScriptBehaviour<MainUIQuickChatPanel>(quickChatObj, string.Empty);
        mainUIQuickChatPanel.chatType = ChatType.CityWar;
        mainUIQuickChatPanel.Initialize();

        strongholdList = new List<CityWarStrongHoldItem>();
        cityWarDefenseItemList = new List<CityWarDefenseItem>();
        flameEffectList = new List<GameObject>();

        UIEventListener.Get(btnTips.gameObject).onClick = GetExplainPanel;
        UIEventListener.Get(btnBack.gameObject).onClick = OnClickBack;
        UIEventListener.Get(btnChat.gameObject).onClick = GetChatPanel;
        UIEventListener.Get(btnBroadcast.gameObject).onClick = GetBroadcastPanel;
        UIEventListener.Get(btnShop.gameObject).onClick = GetCityWarShopPanel;
        UIEventListener.Get(btnLog.gameObject).onClick = GetCityWarLogPanel;

        // Each AddListener here has a matching RemoveListener in Dispose; without that, the
        // handlers would still run after the panel is gone.
        Messenger.AddListener<C3036_GC_CITY_PUSH_STRONGHOLD_INFO>(CityWarEvent.PUSH_STRONGHOLD_INFO.ToString(), SetGiveUpHold);
        Messenger.AddListener<C3036_GC_CITY_GET_HOLD_INFO>(CityWarEvent.GET_HOLD_INFO.ToString(), SetCityHoldData);
        Messenger.AddListener(CityWarEvent.ENTER_CITY_WAR_INNER.ToString(), SetCityDenfenseList);
        Messenger.AddListener(CityWarEvent.LEAVE_CITY_WAR_INNER.ToString(), SetCityDenfenseList);
        Messenger.AddListener<C3036_GC_CITY_PUSH_ATTACK_INFO>(CityWarEvent.PUSH_ATTACK_INFO.ToString(), SetCityPushAttackData);
    }

   
	
	protected override void Dispose() {
		base.Dispose();
		Util.Instance.GetBigMapAudio();
        TimerTaskManager.Instance.UnRegister(timerTask);
        Messenger.RemoveListener<C3036_GC_CITY_PUSH_STRONGHOLD_INFO>(CityWarEvent.PUSH_STRONGHOLD_INFO.ToString(), SetGiveUpHold);
        Messenger.RemoveListener<C3036_GC_CITY_GET_HOLD_INFO>(CityWarEvent.GET_HOLD_INFO.ToString(), SetCityHoldData);
        Messenger.RemoveListener(CityWarEvent.ENTER_CITY_WAR_INNER.ToString(), SetCityDenfenseList);
        Messenger.RemoveListener(CityWarEvent.LEAVE_CITY_WAR_INNER.ToString(), SetCityDenfenseList);
        Messenger.RemoveListener<C3036_GC_CITY_PUSH_ATTACK_INFO>(CityWarEvent.PUSH_ATTACK_INFO.ToString(), SetCityPushAttackData);
	}

    protected override void OnEnable()
    {
        base.OnEnable();
        AudioPlayer.instance.StopBackGround();
        AudioPlayer.instance.PlayBackgroundMusic(AudioEnum.Aduio_CityWarInner_Background_21050);
    }

    #endregion

    #region [退出城池战]
    private void OnClickBack(GameObject go)
    {
        // Sends the leave request first, then hides any effects that were created; each may still
        // be null if its coroutine never ran.
        CitySystemDataModel.Instance.CG_CITY_LEAVE();
        if (protectObj != null)
        {
            protectObj.SetActive(false);
        }
        if (sceneEffect != null)
        {
            sceneEffect.SetActive(false);
        }
        if (flagEffectObj != null)
        {
            flagEffectObj.SetActive(false);
        }

        Close();
    }
    #endregion
    #region [聊天·喇叭]
    //规则说明
    private void GetExplainPanel(GameObject go) {
		CommonRulePanel explain = WindowStack.Instance.OpenWindow (WindowResId.CommonRulePanel, this) as CommonRulePanel;
		// Titles and contents are paired by index, three of each.
		string[] titles = new string[] {"city_war_rules_title_1","city_war_rules_title_2","city_war_rules_title_3" };
		string[] contents = new string[] {"city_war_rules_desc_1","city_war_rules_desc_2","city_war_rules_desc_3" };
		explain.SetDesData (titles, contents, LS.Str ("ex_c_city_war_ui_desc_3"));
	}
    private void GetChatPanel(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        SetChat(true);
    }

    /// <summary>
    /// 打开广播界面
    /// </summary>
    private void GetBroadcastPanel(GameObject go)
    {
        // The horn needs a gang, and it is refused when the player's own gang is the current
        // castellan gang.
        if (!GlobalData.GangDataMng.HasGang())
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_c_city_war_ui_desc_4"));
            return;
        }
        long gangId = GlobalData.CitySystemVo.curCastellanGangId;
        bool bool2 = GlobalData.GangDataMng.IsMyGang(gangId);
        if (GlobalData.GangDataMng.IsMyGang(gangId))
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_c_city_war_ui_desc_58"));
            return;
        }
        // citySystemItemVo is set by SetCityInnerData, so this needs that call to have happened;
        // the horn is sent for that city only after the player confirms.
        string msg = string.Format(LS.Str("ex_c_city_war_ui_desc_7"), citySystemItemVo.BaseData.name);
        ApplicationGlobal.alert.Alert.ShowTwoButtonWin(msg, () => { 
            CitySystemDataModel.Instance.CG_CITY_SEND_HORN(citySystemItemVo.Id);
        }, LS.Str("ex_c_city_war_ui_desc_5"));

    }
    #endregion

    #region [商店]
    private void GetCityWarShopPanel(GameObject go)
    {
        CityWarShopPanel cityWarShopPanel = WindowStack.Instance.OpenWindow(WindowResId.CityWarShopPanel, this) as CityWarShopPanel;
        // Opens the shop for the city id saved in SetCityHoldData.
        cityWarShopPanel.GetCityWarShop(GlobalData.CitySystemVo.CityWarCityId);
    }
    #endregion

    #region [日志]
    private void GetCityWarLogPanel(GameObject go)
    {
        WindowStack.Instance.OpenWindow(WindowResId.CityWarLogPanel, this);
    }
    #endregion

    #region [聊天]
    private void SetChat(bool isfoward)
    {
        // Does nothing unless the current scene is a BigMapInstance that has a chat panel.
        BigMapInstance inst = ApplicationGlobal.gameController.GetSceneInstance() as BigMapInstance;
        if (inst != null && inst.chatPanel != null)
        {
            inst.chatPanel.PlayTween(isfoward, ChannelType.GangUnion);
        }
    }
    #endregion

    #region [进入城池]
    private void SetCityHoldData(C3036_GC_CITY_GET_HOLD_INFO data)
    {
        SetGangFlag(data.gangIcon, data.gangName, data.flagColor);
        // Stores the city id globally so the shop can find it later.
        GlobalData.CitySystemVo.CityWarCityId = data.cityId;
        endTimes = data.protectTime;
        // Rebuilds the strongholds over several frames, while the defender list and timer are
        // built at once.
        StartCoroutine(SetCityStrongholdList());
        SetCityDenfenseList();
        SetProtectTime();
    }

    private void SetProtectTime()
    {
        // Unregisters first so only one loop runs; UpdateTime is then called at once so the label
        // and leftTimes are correct before the first tick and before GetProtectEffect checks
        // leftTimes a frame later.
        TimerTaskManager.Instance.UnRegister(timerTask);
        UpdateTime();
        timerTask = TimerTaskManager.Instance.RegisterLoop(UpdateTime,1);
        StartCoroutine(GetProtectEffect());
    }
    #endregion

    //城池据点数据
    private System.Collections.IEnumerator SetCityStrongholdList()
    {
        //销毁
        for (int i = 0; i < strongholdList.Count; i++)
        {
            DestroyImmediate(strongholdList[i].gameObject);
        }
        strongholdList.Clear();

        List<CityWarStrongHoldVo> dataList = GlobalData.CitySystemVo.cityWarStrongHoldList;
        int listCount = dataList.Count;
        for (int i = 0; i < listCount; i++)
        {
            GameObject goObj = NGUITools.AddChild(strongHoldParent, itemPrefab);
            goObj.SetActive(true);
            CityWarStrongHoldItem Item = ScriptManager.Instance.WrapperScriptBehaviour<CityWarStrongHoldItem>(goObj, string.Empty);
            Item.Initialize();
            Item.cityInnerPanel = this;
            Item.SetItemData(dataList[i]);
            strongholdList.Add(Item);
            // Yields after even indexes, so the first frame adds one item and each later frame
            // adds two; for five items the frames hold 0 | 1,2 | 3,4.
            if (i % 2 == 0)
            {
                yield return new WaitForEndOfFrame();
            }
        }
        yield return null;

    }

    /// <summary>
    /// 更新攻击状态
    /// </summary>
    /// <param name="data"></param>
    private void SetCityPushAttackData(C3036_GC_CITY_PUSH_ATTACK_INFO data)
    {
        // Pushes are ignored while the panel is hidden; the next hold info rebuilds everything.
        if (! this.gameObject.activeInHierarchy)
        {
            return;
        }
        SetCityDenfenseList();
        int strongholdId = data.strongholdId;
        int index = GetStrongholdIndex(strongholdId);
        if (index == -1)
        {
            return;
        }
        CityWarStrongHoldItem holdItem = strongholdList[index];
        // Reuses the index on the global list, which is valid because both lists share one order.
        CityWarStrongHoldVo holdVo = GlobalData.CitySystemVo.cityWarStrongHoldList[index];
        holdItem.SetItemData(holdVo);
    }

    private void SetCityDenfenseList()
    {
        // Rebuilds the whole defender grid on every call; it is called on enter, leave and attack
        // events, and Reposition lays the new children out.
        if (!this.gameObject.activeInHierarchy)
        {
            return;
        }
        for (int i = 0,length = cityWarDefenseItemList.Count; i < length; ++i) {
            DestroyImmediate(cityWarDefenseItemList[i].gameObject);
        }
        cityWarDefenseItemList.Clear();
        List<CityWarDefenseVo> list = GlobalData.CitySystemVo.GetCityWarDenfenseList();
        int length1 = list.Count;
        for (int i = 0; i < length1; ++i) {
            GameObject go = NGUITools.AddChild(denfenseGrid.gameObject, itemObj);
            go.SetActive(true);
            CityWarDefenseItem item = ScriptManager.Instance.WrapperScriptBehaviour<CityWarDefenseItem>(go, string.Empty);
            item.Initialize();
            item.cityInnerPanel = this;
            item.SetDefenseData(list[i]);
            cityWarDefenseItemList.Add(item);
        }
        denfenseGrid.Reposition();
    }
    #region [时间更新]
    private void UpdateTime()
    {
        // Integer division turns milliseconds into whole seconds, e.g. an end 90500 ms ahead gives
        // 90; at zero or below the loop stops, the shield is hidden and the label shows the zero
        // text.
        leftTimes = (endTimes - TimeManager.Instance.ServerTimeNow) / 1000;
        if (leftTimes <= 0)
        {
            TimerTaskManager.Instance.UnRegister(timerTask);
            if (protectObj != null)
            {
                protectObj.SetActive(false);
            }
            lblTimer.text = LS.Str("00:00:00");
            return;
        }
        // Formats the remaining seconds as an hour-style string for the label.
        lblTimer.text = GameUtils.GetStringHourTime((int)leftTimes, 2);
    }
    #endregion
    #region [进入城池]
    public void SetCityInnerData(CitySystemItemVo cityData) { 
        AudioManager.Play(AudioEnum.Audio_First_Window);
        // The background name picks both the texture under Texture/fifthTexture/ and the flame
        // rows in SetFlamePos.
        string cityBgName = cityData.BaseData.city_background;
        TextureProxy proxy = TextureProxy.GetProxy(cityWarBg);
        proxy.SetTextureName("Texture/fifthTexture/" + cityBgName);
        this.citySystemItemVo = cityData;
        lblTitle.text = cityData.BaseData.name;
        SetFlamePos(cityBgName);
        StartCoroutine(GetSceneEffect());
        // The reply to this request comes back as the GET_HOLD_INFO event handled by
        // SetCityHoldData.
        GetCityHoldData(cityData.Id);
    }

    private void SetFlamePos(string cityBgName) {
        for (int i = flameEffectList.Count,j = 0; j < i; ++j) {
            if (flameEffectList[j] != null) {
                DestroyImmediate(flameEffectList[j]);
            }
        }
        // Every row of the city_flame_postion table whose city_background equals this name adds
        // flames.
        Dictionary<int, object> dic = DATA.GetItemsByFilename("city_flame_postion") as Dictionary<int, object>;
        foreach (KeyValuePair<int, object> kvp in dic)
        {
            City_flame_postionData data = (City_flame_postionData)kvp.Value;
            if (cityBgName.Equals(data.city_background))
            {
                // flamePos is a comma list of x_y pairs, e.g. "120_-40,300_15" gives two flames at
                // (120,-40) and (300,15); each part must be an integer or int.Parse throws.
                string[] array = data.flamePos.Split(',');
                for (int i = 0, j = array.Length; i < j; ++i) {
                    GameObject go = ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_changjing_01", cityWarBg.gameObject);
                    string[] array1 = array[i].Split('_');
                    go.transform.localPosition = new Vector2(int.Parse(array1[0]), int.Parse(array1[1]));
                    flameEffectList.Add(go);
                }
            }
        }
    }

    private IEnumerator GetSceneEffect() {
        // Waits 0.1 seconds, then creates the scene effect once and reuses it on later calls.
        yield return new WaitForSeconds(0.1f);
        if (sceneEffect == null) {
            sceneEffect = ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_changjing_02", cityWarBg.gameObject);
        }
        sceneEffect.SetActive(true);
    }

    private void GetCityHoldData(int cityId) {
        CitySystemDataModel.Instance.CG_CITY_GET_HOLD_INFO(cityId);
    }
    #endregion
    #region [放弃据点]
    //放弃据点
    /// <summary>
    /// 更换旗帜
    /// </summary>
    /// <param name="data"></param>
    private void SetGiveUpHold(C3036_GC_CITY_PUSH_STRONGHOLD_INFO data) {
        if (!this.gameObject.activeInHierarchy) {
            return;
        }
        // A stronghold push carries a new protection end, so the countdown and shield are
        // restarted before the flag and item are updated.
        endTimes = data.protectEndTime;
        SetProtectTime();
        SetGangFlag(data.gangIcon, data.gangName, data.flagColor);
        int j = GetStrongholdIndex(data.strongholdId);
        if (j == -1) {
            return;
        }
        CityWarStrongHoldItem item = strongholdList[j];
        // The item's own data object is updated from the push and then drawn again.
        item.cityStrongholdData.SetData(data);
        item.SetItemData(item.cityStrongholdData);
    }

    /// <summary>
    /// 更新旗帜的图片,名字，颜色
    /// </summary>
    /// <param name="gangIcon">旗帜图片ID</param>
    /// <param name="gangName">名字</param>
    /// <param name="flagColor">颜色</param>
    private void SetGangFlag(int gangIcon, string gangName,int flagColor) {
        // When isCityWar is set, it is cleared and the cached gang icon and name are shown instead
        // of the passed ones, with the passed color kept; this happens once per setting of the
        // flag.
        if (!GlobalData.CitySystemVo.isCityWar) {
            SetGangIcon(gangIcon,gangName,flagColor);
            return;
        }
        if (GlobalData.CitySystemVo.isCityWar) {
            GlobalData.CitySystemVo.isCityWar = false;
            SetGangIcon(GlobalData.CitySystemVo.cacheGangIcon,GlobalData.CitySystemVo.cacheGangName,flagColor);
        }
    }

    private void SetGangIcon(int gangIcon,string gangName,int flagColor) { 
        // The sprite name is "gonghui-" followed by the icon id, e.g. 5 gives "gonghui-5".
        gangFlagIcon.spriteName = "gonghui-"+gangIcon;
        lblGangName.text = gangName;
        lblFlagName.text = string.Empty;
        // The flag label shows the first character of the gang name in the banner color for
        // flagColor; with an empty name the label stays empty and its color is unchanged.
        if (!string.IsNullOrEmpty(gangName)) {
            lblFlagName.text = gangName[0].ToString();
            CitySystemBannerVo vo = GlobalData.CitySystemVo.GetBannerVo(flagColor);
            lblFlagName.color = vo.BannerColor;
        }
    }
    #endregion

    private int GetStrongholdIndex(int strongholdId)
    {
        // Linear search; returns -1 when no item has the id.
        int index = -1;
        for (int i = 0, j = strongholdList.Count; i < j; i++)
        {
            CityWarStrongHoldItem item1 = strongholdList[i];
            if (item1.strongHoldId == strongholdId)
            {
                index = i;
                break;
            }
        }
        return index;
    }

    private IEnumerator GetProtectEffect() {
        // Waits one frame, then shows the shield only while time is left, creating it under
        // parentObj the first time.
        yield return null;  
        if (leftTimes > 0) {
            if (protectObj == null) {
                protectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_ui_cz_dun", parentObj);
            }
            protectObj.SetActive(true);
        }
    }

    #region 国旗修改
    /// <summary>
    /// 旗帜更新动效
    /// </summary>
    public void GetChangeGangIconEffect(CityWarStrongholdType strongholdType, int strongholdId) {
        // Runs as a coroutine because the palace case plays a timed sequence.
        StartCoroutine(PlayChangeGangIconEffect(strongholdType, strongholdId));
    }

    private IEnumerator PlayChangeGangIconEffect(CityWarStrongholdType strongholdType, int strongholdId) {
        yield return null;
        // The gate case plays only the stronghold effect.
        if (strongholdType == CityWarStrongholdType.GATE && (int)strongholdType == 0) {
            PlayUpdateStongholdEffect(strongholdId);
            yield break;
        }
        if (strongholdType == CityWarStrongholdType.PALACE) {
            if (flagEffectObj == null) {
                // The flag effect and its TweenPosition are created once and reused.
                flagEffectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + "ui_chengzhan_ghqz", centerObj);
                tweenPosition = flagEffectObj.AddMissingComponent<TweenPosition>();
            }
            flagEffectObj.SetActive(true);
            GameObject flagObj = flagEffectObj.transform.Find("ui_chengzhan_ghqz/ui_chengzhan_ghqz/ui_ghqz/hong").gameObject;
            // Sets the flag material's texture to the player's gang icon through SetFlagStyle.
            flagObj.GetComponent<MeshRenderer>().sharedMaterial.mainTexture = SetFlagStyle(GlobalData.GangDataMng.GetGangInfo().IconId);
            flagEffectObj.transform.localPosition = Vector3.zero;
            tweenPosition.from = Vector3.zero;
            // The target adds the flag parent's and the top-left anchor's local positions, moving
            // the flag from the center toward the flag icon.
            tweenPosition.to = new Vector3(flagParent.transform.localPosition.x + topLeftObj.transform.localPosition.x,
                                           flagParent.transform.localPosition.y + topLeftObj.transform.localPosition.y);
            tweenPosition.duration = 0.5f;
            // Timeline: the move starts at 1.5 s and ends at 2 s, the header flag changes at 2 s,
            // the stronghold effect plays at 2.5 s and the flag hides at 4.5 s.
            tweenPosition.delay = 1.5f;
            tweenPosition.ResetToBeginning();
            tweenPosition.PlayForward();
            yield return new WaitForSeconds(2f);
            // Updates the header from the current gang values with color 1, not from a push.
            SetGangIcon(GlobalData.CitySystemVo.curGangIcon, GlobalData.CitySystemVo.curGangName, 1);
            yield return new WaitForSeconds(0.5f);
            PlayUpdateStongholdEffect(strongholdId);
            yield return new WaitForSeconds(2f);
            flagEffectObj.SetActive(false);
        }
    }

    private Texture SetFlagStyle(int gangIconId) {
        // Id 0 is treated as 1; the texture name repeats the id, e.g. 3 gives
        // "icon-chengzhan-qi-3-3".
        if (gangIconId == 0) {
            gangIconId = 1;
        }
        string effectName = "icon-chengzhan-qi-1-1";
        effectName = "icon-chengzhan-qi-" + gangIconId + "-" + gangIconId;
        Texture tex = ResourceLoader.Load(("Effects/Textures/wan/chengzhan/qi/" + effectName)) as Texture;
        return tex;
    }

    private void PlayUpdateStongholdEffect(int strongholdId)
    {
        int index = GetStrongholdIndex(strongholdId);
        // Takes the item at the index from GetStrongholdIndex and plays its stronghold effect.
        CityWarStrongHoldItem holdItem = strongholdList[index];
        holdItem.SetStrongholdEffect();
    }
    #endregion
}
