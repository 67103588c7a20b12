/*
 * Requests the server list and reports login to the server over SDKHttp, using URLs from
 * SDKPlatformParam. A successful reply fills LoginVo's server data, and a non-zero code shows the
 * server's message with a retry button. Transport failures retry automatically a few times before
 * asking the player.
 */
using System;
using SimpleJson;
using Config;
using UnityEngine;
[CustomLuaClass]
public class SDKRequest {
    private SDKRequest() { }

    public static SDKRequest Instance = new SDKRequest();

    /// <summary>
    /// 服务器连接失败数
    /// </summary>
    private int requestServerListFailureCount = 0;

    /// <summary>
    /// 请求服务器列表
    /// </summary>
    public void RequestServerList() {
        SDKHttp.Instance.HttpPost(SDKPlatformParam.Instance.GetServerListUrl(), OnServerListSuccess, OnServerListFailure);
    }

    public void NotifyLoginServer() {
        SDKHttp.Instance.HttpPost(SDKPlatformParam.Instance.GetNotifyLoginServerUrl(), null, null);
    }
    /// <summary>
    /// Ons the server list success.
    /// </summary>
    /// <param name="jsonStr">Json string.</param>
    private void OnServerListSuccess(string jsonStr) {
        // 重置服务器失败数
        requestServerListFailureCount = 0;
        Logger.defaultLogger.Debug("SDKRequest ServerList : {0}", jsonStr);
        try {
            JsonObject obj = (JsonObject)SimpleJson.SimpleJson.DeserializeObject(jsonStr);
            // A reply with no code field counts as success; any code other than "0" shows msg and
            // retries when the player confirms.
            if(obj.ContainsKey("code") && !"0".Equals(obj["code"].ToString())) {
                GetAlert().ShowTwoButtonWin(obj["msg"].ToString(), RequestServerList, LS.StrFromXml("chonglianchangshi"));
                return;
            }

            GlobalData.LoginVo.SetServerData(obj["servers"].ToString(), obj["recent"].ToString());
        } catch(Exception e) {
            // Parse errors, or a missing servers or recent key, are only logged and leave the
            // server list unchanged.
            Logger.defaultLogger.Error("SDKRequest ServerList : {0}", e.ToString());
        }
    }

    private void OnServerListFailure(string jsonStr) {
        ++requestServerListFailureCount;
        // Failures 1 to 3 retry at once; the 4th in a row resets the count and asks the player. A
        // success also resets the count.
        if(requestServerListFailureCount > 3) {
            requestServerListFailureCount = 0;
            GetAlert().ShowTwoButtonWin(LS.StrFromXml("login_networkbusy_retry"), RequestServerList, LS.StrFromXml("chonglianchangshi"));
        } else {
            RequestServerList();
        }
    }

    /// <summary>
    /// Gets the alert.
    /// </summary>
    /// <returns>The alert.</returns>
    private TipMessageAlert GetAlert() {
        // Uses the main alert, or the loading alert when ApplicationGlobal.alert is null.
        TipMessageAlert alert = null;
        if(ApplicationGlobal.alert != null) {
            alert = ApplicationGlobal.alert.Alert;
        } else {
            alert = ApplicationGlobal.loadingAlert.Alert;
        }
        return alert;
    }
}
