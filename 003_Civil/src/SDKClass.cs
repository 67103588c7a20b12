/*
 * Singleton MonoBehaviour that links the game to a native platform SDK. Outgoing calls go by
 * method name through sdkCallMethod to SDKPlatformBridge, and the public On* methods take the
 * results back as JSON or plain strings. Initialize subscribes to game events and schedules CDN;
 * OnLaunchData caches resource URLs, the notice and the server list. Login falls back to a locally
 * saved account when the native call fails, and both paths meet in OnLogin, which requests the
 * server list. OnLogout clears player and login state, and Pay builds the order JSON for the
 * native payment call.
 */
using UnityEngine;
using System.Collections;
using System;
using SimpleJson;
using System.Collections.Generic;
using Config;
using DataCenter;
using Cold.Data;

[CustomLuaClass]
public partial class SDKClass : SingletonMono<SDKClass>
{
	/// <summary>
	/// 子类自己的日志标识
	/// </summary>
	private static Logger _logger;
	/// <summary>
	/// Created on first use, and every later access reuses the same logger.
	/// </summary>
	private static Logger logger
	{
		get {
			if (_logger == null) {
				_logger = SingletonMono<LoggerFactory>.Instance.GetLogger(typeof(SDKClass));
			}
			return _logger;
		}
	}

    public string LauchRequestUrl { get; private set; }

    /// <summary>
    /// GameObject的名称
    /// </summary>
    private const string GAME_OBJECT_NAME = "Sdk";

	/// <summary>
	/// 保存账户Key
	/// </summary>
	private const string SAVE_USER_NAME_ID_KEY = "UserNameId";

    private const string SAVE_LAST_LOGIN_SETVER = "lastServerId";

    /// <summary>
    /// SDK修改过的附加数据的JSON
    /// </summary>
    private JsonObject appUdata;
    public bool IsSdkLoginSuccess { get; private set; }
    public int LoginCount { get; private set; }

	public string userName = string.Empty;
    /// <summary>
    /// 备用地址
    /// </summary>
    public string SpareServerResUrl { get; private set; }

    /// <summary>
    /// 服务器资源URL
    /// </summary>
    private string serverResUrl;
	/// <summary>
	/// The setter stores the URL unchanged and only logs a per-platform subfolder URL; on platforms
	/// other than Android and iPhone the logged part is empty.
	/// </summary>
	public string ServerResUrl {
		get {
			return this.serverResUrl;
		}
		private set {
			this.serverResUrl = value;
			string au = null;
			if (Application.platform == RuntimePlatform.Android) {
                au = this.serverResUrl + "Andorid/";
			} else if (Application.platform == RuntimePlatform.IPhonePlayer) {
                au = this.serverResUrl + "IOS/";
			}
			logger.Debug("Setting service URL :" + au);
		}
	}

    /// <summary>
    /// 公告
    /// </summary>
    private string notice;
    private string serverlist;
    /// <summary>
    /// 是否显示账户编辑
    /// </summary>
    private bool showUserEdit = true;
	private static string stringToEdit = string.Empty;
    /// <summary>
    /// 当前主角等级
    /// </summary>
    private int level = -1;
    /// <summary>
    /// 当前VIP相关的升级
    /// </summary>
    private int userVipLevel = -1;

    private long userId = -1;

    /// <summary>
    /// 界面信息
    /// </summary>
    private Dictionary<string, string> openUserInterface = new Dictionary<string, string>();

	//Initialization
    public override void Initialize()
    {
        base.Initialize();
		LoginCount = 0;
		// Gives the singleton object a fixed name, independent of how it was created.
		this.gameObject.name = GAME_OBJECT_NAME;
		Messenger.AddListener( SDKEvent.SDK_LOGIN.ToString(),Login);
        Messenger.AddListener<bool>(RoleEvent.FIGHTING_CHANGED.ToString(), OnLevelup);
        Messenger.AddListener(SDKEvent.SDK_SELECT_SERVER.ToString(), OnSelectServer);
        Messenger.AddListener(SDKEvent.SDK_NOTICE.ToString(),Notice);
        Messenger.AddListener(PlayerInformationEvent.EXIT_GAME.ToString(), Exit);
        // A protocol listener keyed by the numeric id as a string; VIP_UPGRADE ignores the
        // payload.
        Messenger.AddListenerProtocol(20248100.ToString(), VIP_UPGRADE);
        Messenger.AddListener(SDKEvent.SDK_SWITCH_ACCOUNT.ToString(), SwitchAccount);

		// 启动cdn数据获取，稍稍延迟
        TimerTaskManager.Instance.Register(CDN, 0.5f);
        // Restores the account id saved by the fallback login in Login.
        userName = PlayerPrefs.GetString(SAVE_USER_NAME_ID_KEY);
        if (userName == null)
        {
        	userName = string.Empty;
        }
        logger.Debug("sdk start");
        sdkCallMethod("OnStart");
    }

    /// <summary>
    /// Forwards Escape and Home presses as their Unity KeyCode numbers, 27 and 278. If both keys go
    /// down in the same frame, only Escape is sent.
    /// </summary>
    void LateUpdate() {
        if(Input.GetKeyDown(KeyCode.Escape)) {
            sdkCallMethod("OnKeyDown", 27);
        } else if(Input.GetKeyDown(KeyCode.Home)) {
            sdkCallMethod("OnKeyDown", 278);
        }
    }

    /// <summary>
    /// Server selection and the VIP protocol message both re-run OnLevelup with false.
    /// </summary>
    private void OnSelectServer() {
        OnLevelup(false);
    }

    private void VIP_UPGRADE(object val) {
        OnLevelup(false);
    }

    void OnDestroy()
    {
		Messenger.RemoveListener(SDKEvent.SDK_LOGIN.ToString(), Login);
        Messenger.RemoveListener(SDKEvent.SDK_NOTICE.ToString(),Notice);
        Messenger.RemoveListener<bool>(RoleEvent.FIGHTING_CHANGED.ToString(), OnLevelup);
        Messenger.RemoveListener(SDKEvent.SDK_SELECT_SERVER.ToString(), OnSelectServer);
        Messenger.RemoveListener(PlayerInformationEvent.EXIT_GAME.ToString(), Exit);
        Messenger.RemoveListenerProtocol(20248100.ToString(), VIP_UPGRADE);
    }

    /// <summary>
    /// 登录相关服务
    /// </summary>
    public void Login() {
		// Counts every attempt, whether native or fallback.
		LoginCount++;
        bool success = sdkCallMethod("OnLogin");
		// A false return from the bridge means native login did not run. The saved userName
		// becomes both user id and auth key on platform 0 and is saved again. OnLogin then gets
		// the same JSON shape a native login would send, so both paths continue the same way.
		if(!success) {
			GlobalData.LoginVo.Platform = 0;
			GlobalData.LoginVo.Userid = userName;
			GlobalData.LoginVo.AuthKey = userName;
			showUserEdit = false;
			
			JsonObject temp = new JsonObject();
			temp["channel"] = GlobalData.LoginVo.Platform;
			temp["userid"] = GlobalData.LoginVo.Userid;
			temp["access_token"] = GlobalData.LoginVo.AuthKey;
			string tempStr = temp.ToString();
			PlayerPrefs.SetString(SAVE_USER_NAME_ID_KEY, userName);
			OnLogin(tempStr);
		}
    }

    /// <summary>
    /// sdk其它的数据
    /// </summary>
    /// <param name="jsonStr">Json str.</param>
    public void OnOtherParams(string jsonStr) {
        // Null or empty input is ignored.
        if(jsonStr == null || jsonStr.Equals(string.Empty)) {
            return;
        }
        object obj = null;

        try {
            obj = SimpleJson.SimpleJson.DeserializeObject(jsonStr);
            JsonObject jsonObj = (JsonObject)obj;
            // persistentDataPath, rechargePlatform and cdn are optional. The six keys after them
            // are required, and a missing or unparsable one ends the method in the catch, keeping
            // the fields already set.
            if(jsonObj.ContainsKey("persistentDataPath")) {
                ResPath.PersistentDataPath = jsonObj["persistentDataPath"].ToString();
            }
            if(jsonObj.ContainsKey("rechargePlatform")) {
                GameCommonValue.RechargePlatform = int.Parse(jsonObj["rechargePlatform"].ToString());
            }
            if(jsonObj.ContainsKey("cdn")) {
                SDKPlatformParam.Instance.Cdn = jsonObj["cdn"].ToString();
            }
            SDKPlatformParam.Instance.SdkId = int.Parse(jsonObj["sdkId"].ToString());
            SDKPlatformParam.Instance.GameId = int.Parse(jsonObj["gameId"].ToString());
            SDKPlatformParam.Instance.AppVersion = jsonObj["appVersion"].ToString();
            SDKPlatformParam.Instance.Extra = jsonObj["extra"].ToString();
            SDKPlatformParam.Instance.SdkSeverUrl = jsonObj["sdkServerUrl"].ToString();
            SDKPlatformParam.Instance.Channel = jsonObj["channel"].ToString();
        } catch(Exception e) {
            Debug.Log("OnOtherParam " + e.ToString());
        }
    }

	/// <summary>
	/// Entry point for both native and fallback logins. content must be a JSON object with channel,
	/// userid and access_token, and channel must parse as an int; parse errors are not caught here.
	/// IsSdkLoginSuccess is set before parsing.
	/// </summary>
	public void OnLogin(string content)
	{
        logger.Debug("登录成功 sdkclass");
		IsSdkLoginSuccess = true;
        JsonObject jsonObj = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(content);
        GlobalData.LoginVo.Platform = int.Parse(jsonObj["channel"].ToString());
        GlobalData.LoginVo.Userid = jsonObj["userid"].ToString();
        GlobalData.LoginVo.AuthKey = jsonObj["access_token"].ToString();
        // 请求服务器接口
        SDKRequest.Instance.RequestServerList();

        logger.Debug("sdk set servername, id : " + GlobalData.LoginVo.Userid + " servername : " + GlobalData.LoginVo.LastServerName);
        Messenger.Broadcast(SDKEvent.SDK_LOGIN_ADAPTER.ToString());
	}
    public void LocalNotification() {
        JsonObject data = new JsonObject();
        sdkCallMethod("OnLocalNotification", 0, data.ToString());
    }
    /// <summary>
    /// 支付
    /// </summary>
    /// <param name="money">Money.</param>
    /// <param name="rechargeId">充值的ID</param>
    public void Pay(string money, int rechargeId) {
        // Stops with a tooltip when the recharge function is locked for the player or recharging
        // is switched off globally.
        if (GlobalData.PlayerVo.IsFunctionOpen(FunctionStateType.RECHARGE)==false || !GameCommonValue.OpenRecharge)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("vip_recharge_function_not_open"));
            return;
        }
        string playerName = GlobalData.PlayerVo.playerName;
        if(string.IsNullOrEmpty(playerName)) {
            playerName = string.Empty;
        }
        var d = DATA.GetItemsByFilename("recharge") as Dictionary<int, object>;
        string product = string.Empty;
        string productName = string.Empty;
        int goodsId = 0;
        int addDiamond = 0;
        int rechargeType = 0;
        int firstRechargeState = 0;
        ListFunStatus funStatus = GlobalData.PlayerVo.GetFunStatus(FunctionStateType.FIRST_RECHARGE_REWARDS);
        // With no first-recharge status the state stays 0, and it is sent as rechargeChannel.
        if (funStatus != null)
        {
            firstRechargeState = funStatus.state;
        }
        // An id missing from the recharge table still sends an order, with empty product fields
        // and zero goods, diamonds and type.
        if(d.ContainsKey(rechargeId)) {
            RechargeData data = d[rechargeId] as RechargeData;
            // "-" in the product column means no store product id, so an empty one is sent.
            if(!string.IsNullOrEmpty(data.product) && !data.product.Equals("-")) {
                product = data.product;
            }
            addDiamond = data.addDiamond;
            goodsId = data.goodsId;
            productName = LS.StrWithCharp(data.name);
            rechargeType = data.rechargeType;
            var goodCount=GlobalData.ShopData.GetBuyGoodsCount(goodsId);
            // Goods never bought report the first-purchase multiplier in the diamond count: 60
            // diamonds with firstMultiple 2 reports 120.
            if (goodCount < 1) {
                addDiamond *= data.firstMultiple;
            }
        }

        JsonObject temp = new JsonObject();
        temp["money"] = money;
        temp["id"] = rechargeId.ToString();
        temp["productId"] = product;
        temp["productName"] = productName;
        temp["userId"] = GlobalData.PlayerVo.playerId;
        temp["userName"] = playerName;
        temp["serverId"] = GlobalData.LoginVo.LastServerId;
        temp["serverName"] = GlobalData.LoginVo.LastServerName;
        // Level is reported as at least 1 and VIP level as at least 0, so unset values are raised
        // to those minimums.
        temp["userLevel"] = GlobalData.PlayerVo.Level > 0 ? GlobalData.PlayerVo.Level : 1;
        temp["userVipLevel"] = GlobalData.VipMng.CurrentVipLevel >= 0 ? GlobalData.VipMng.CurrentVipLevel : 0;
        temp["goodsId"] = goodsId;
        temp["diamondNum"] = addDiamond;
        temp["rechargeType"] = rechargeType;
        temp["rechargeChannel"] = firstRechargeState;
        logger.Debug("支付 Pay: {0}", temp.ToString());

        sdkCallMethod("OnPay", temp.ToString());
    }

	public void OnPay(string content)
	{
        logger.Debug("支付成功 sdkclass : {0}", content);
	}

    /// <summary>
    /// Asks the native side for the launch URL, which comes back through OnCDN, then sends the
    /// stored push-day setting.
    /// </summary>
    public void CDN() {
        sdkCallMethod("OnCDN");
        Push(GlobalData.SettingVo.IsOpenPushDay);
    }
    public void OnCDN(string content) {
        logger.Debug("LauchReqiestUrl : {0}", content);
        // Kept for later readers; the broadcast tells listeners that the URL is ready.
        LauchRequestUrl = content;
        Messenger.Broadcast(SDKEvent.ON_LAUNCH_URL.ToString());
    }

    /// <summary>
    /// 公告
    /// </summary>
    public void Notice() {
        // 保存第一次进入游戏的服务器号
        if(string.IsNullOrEmpty(PlayerPrefs.GetString(SAVE_LAST_LOGIN_SETVER)) && GlobalData.LoginVo.LastServerId > 0) {
            // Only the first server id above 0 is stored; later logins leave it unchanged.
            PlayerPrefs.SetString(SAVE_LAST_LOGIN_SETVER, GlobalData.LoginVo.LastServerId.ToString());
        }

        // notice is set by OnLaunchData and cleared here after use, so it shows at most once per
        // launch data reply.
        if (!string.IsNullOrEmpty(notice)) {
            OnNotice(notice);
        }
        notice = null;
    }

    public void OnUserInterface(string s) {
        // Replaces the whole table. Input is key:value pairs joined by commas. Pieces without ':'
        // are skipped and extra ':' parts are dropped. A repeated key makes Dictionary.Add throw,
        // so later pairs are not read.
        openUserInterface.Clear();
        string[] fs = s.Split(',');
        for(int i = 0, max = fs.Length; i < max; i++) {
            string[] kv = fs[i].Split(':');
            if(kv.Length >= 2)
                openUserInterface.Add(kv[0], kv[1]);
        }
    }

    public bool IsOpenUserInterface(string name) {
        if(name != null && !name.Equals(string.Empty)) {
            // Only the exact value "1" counts as open; null, empty or unknown names count as
            // closed.
            if(openUserInterface.ContainsKey(name)) return openUserInterface[name].ToString().Equals("1");
        }
        return false;
    }

    public void OnNotice(string content) {
        logger.Debug("游戏公告列表 sdkclass : {0}", content);
        if(string.IsNullOrEmpty(content)) {
            return;
        }
        // content must be a JSON array, because the cast below throws on any other JSON value. A
        // null or empty array returns without opening the panel.
        object anObj = SimpleJson.SimpleJson.DeserializeObject(content);
        if(anObj == null) {
            return;
        }
        JsonArray jsonArr = (JsonArray)anObj;
        if(jsonArr == null || jsonArr.Count < 1) {
            return;
        }

        GlobalData.NoticeJson = jsonArr;
        NoticePanel noticePanel = WindowStack.Instance.OpenWindow(WindowResId.NoticePanel, null) as NoticePanel;
        noticePanel.SetData(jsonArr);
    }

    public void Logout() {
        sdkCallMethod("OnLogout");
    }

    public void SwitchAccount() {
        sdkCallMethod("OnUserInterface", 4, string.Empty);
    }

    /// <summary>
    /// 退出登录的SDK接口
    /// </summary>
    /// <param name="content">Content.</param>
    public void OnLogout(string content) {
        logger.Debug("登出返回 : ", content);
        // Clears request flags, the cached level, VIP level and user id, and the global player and
        // login data, then stops the heartbeat.
        PlayerModel.Instance.isRequest = false;
        CruciataModel.Instance.isRequest = false;
        IsSdkLoginSuccess = false;
        level = -1;
        userVipLevel = -1;
        userId = -1;
		GlobalData.ResetPlayer();
		GlobalData.ResetLogin();
        HeartModel.Instance.Stop();
        // Outside the server list scene, that scene is loaded. Inside it, the selection panel
        // found by its hierarchy path is reactivated if it exists.
        if(ApplicationGlobal.gameController.sceneDefinition != SceneDefinition.SERVER_LIST) {
            ApplicationGlobal.gameController.EnterScene(SceneDefinition.SERVER_LIST);
        } else {
            GameObject selObj = GameObject.Find("UI Root/Container/SelectServerPanel");
            if(selObj != null) {
                selObj.SetActive(true);
            }
        }
        Messenger.Broadcast(SDKEvent.SDK_LOGOUT_ADAPTER.ToString());
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    public void Exit() {
        logger.Debug("sdk exit");
        sdkCallMethod("OnExit");
    }

    #region UI界面某地

    /// <summary>
    /// BBS论坛
    /// </summary>
    public void BBS() {
        sdkCallMethod("OnUserInterface", (int)UserInterfaceEvent.ENUM_UI_BBS, string.Empty);
    }

    /// <summary>
    /// 用户中心
    /// </summary>
    public void UserCenter() {
        sdkCallMethod("OnUserInterface", (int)UserInterfaceEvent.ENUM_UI_USER_CENTER, string.Empty);
    }
    
    /// <summary>
    /// GM
    /// </summary>
    public void GM() {
        sdkCallMethod("OnUserInterface", (int)UserInterfaceEvent.ENUM_UI_GM, string.Empty);
    }

    /// <summary>
    /// 分享
    /// </summary>
    public void Share() {
        sdkCallMethod("OnUserInterface", (int)UserInterfaceEvent.ENUM_UI_SHARE, string.Empty);
    }

    /// <summary>
    /// 账号绑定
    /// </summary>
    public void BindAccount() {
        sdkCallMethod("OnUserInterface", (int)UserInterfaceEvent.ENUM_UI_ACCOUNT_BINDING, string.Empty);
    }

    public void Push(bool isOpen) {
        JsonObject data = new JsonObject();
        // pushSwitch is sent as the bool's text, "True" or "False".
        data.Add("pushSwitch", isOpen.ToString());
        sdkCallMethod("OnUserInterface", (int)UserInterfaceEvent.ENUM_UI_PUSH, data.ToString());
    }

    /// <summary>
    /// 应用宝更新 跳转UI
    /// </summary>
    public void UpdateApp(string updateURL) {
        logger.Debug("UpdateApp : ", updateURL);
        // When the native side has marked appUpate as open, it handles the download; otherwise the
        // URL is passed to Application.OpenURL.
        if(IsOpenUserInterface("appUpate")) {
            JsonObject data = new JsonObject();
            data.Add("downloadurl", updateURL);
            sdkCallMethod("OnUserInterface", (int)UserInterfaceEvent.UPDATE, data.ToString());
        } else {
            Application.OpenURL(updateURL);
        }
    }
    #endregion

    //退出回调
    public void OnExit(string content)
    {
        logger.Debug("退出游戏返回 sdkclass : {0}", content);
        // The app quits only on the native OnExit reply; Exit itself only makes the native call.
        Application.Quit();
    }

    /// <summary>
    /// 敏感词
    /// </summary>
    /// <param name="content">Content.</param>
    public void OnMaskWord(string content) {
        // Words are loaded in a coroutine so that a large list is spread over several frames.
        StartCoroutine(setMaskWord(content));
    }

    private IEnumerator setMaskWord(string content) {
        JsonArray array = null;

        try {
            // A payload that fails to parse, or is not a JSON array, is logged and leaves array
            // null, so no words are added.
            array = (JsonArray)SimpleJson.SimpleJson.DeserializeObject(content);
        } catch(Exception e) {
            Debug.LogException(e);
        }
        yield return null;
        if(array != null) {
            int max = array.Count;
            yield return null;
            for(int i = 0; i < max; i++) {
                ChatFiltler.AddNewWord(array[i].ToString());
                // Yields every 1000 words, starting at index 0, so 2500 words pause at 0, 1000 and
                // 2000.
                if(i % 1000 == 0) {
                    yield return null;
                }
            }
        }
        yield return null;
    }

    /// <summary>
    /// 请求launch数据
    /// </summary>
    /// <param name="centent"></param>
    /// <returns></returns>
    public bool OnLaunchData(string centent) {
        // cdnurl, notice and servers are required. spareCdnurl defaults to the main URL, and
        // downurl and updateDesc only apply when present.
        try {
            JsonObject jsonObject = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(centent);
            ServerResUrl = jsonObject["cdnurl"].ToString();
            SpareServerResUrl = ServerResUrl;
            notice = jsonObject["notice"].ToString();
            var servers = jsonObject["servers"];
            serverlist = servers.ToString();
            if (jsonObject.ContainsKey("spareCdnurl"))
            {
                SpareServerResUrl = jsonObject["spareCdnurl"].ToString();
            }
            if(jsonObject.ContainsKey("downurl")) {
                AssetStatusManager.Instance.remoteConfProject.packageBodyURI = jsonObject["downurl"].ToString();
            }
            if(jsonObject.ContainsKey("updateDesc")) {
                AssetStatusManager.Instance.remoteConfProject.updateDesc = jsonObject["updateDesc"].ToString();
            }

        } catch(Exception e) {
            // Any failure shows a retry notice, using the main alert or the loading alert when the
            // main one is null.
            TipMessageAlert alert = null;
            if(ApplicationGlobal.alert != null) {
                alert = ApplicationGlobal.alert.Alert;
            } else {
                alert = ApplicationGlobal.loadingAlert.Alert;
            }
            alert.ShowSingleButtonWin(LS.StrFromXml("chonglianchangshi"), LS.StrFromXml("login_networkbusy_retry"), null, true);
        }
        // Returns true in every case, including after a parse failure.
        return true;
    }

    /// <summary>
    /// 调用SDK的方法
    /// </summary>
    /// <param name="methodName">Method name.</param>
    /// <param name="args">Arguments.</param>
	private bool sdkCallMethod(string methodName, params object[] args) {
        // Every native call passes through here and is logged by name; Login uses the returned
        // bool to decide whether native login ran.
        logger.Debug("call native method : {0}", methodName);
        return SDKPlatformBridge.SDKCallMethod(methodName, args);
    }
    /// <summary>
    /// Forwards focus gained or lost to the native side as true or false.
    /// </summary>
    void OnApplicationFocus(bool state) {
        if (state)
        {
            this.sdkCallMethod("OnFocus", true);
        }
        else
        {
            sdkCallMethod("OnFocus", false);
        }
    }


}
