/*
 * Sends HTTP requests for the SDK layer through one shared instance. Each request runs as a
 * coroutine on the SDKClass singleton, which must therefore exist. The query string is turned into
 * form fields, and the result goes to the success or failure callback when that callback is given.
 */
using System;
using System.Collections;
using Cold.Core.Timer;
using SimpleJson;
using UnityEngine;
using Config;

[CustomLuaClass]
    public class SDKHttp {
    private SDKHttp() { }
    public static SDKHttp Instance = new SDKHttp();

    public void HttpPost(string url, Action<string> success, Action<string> failure) {
        Logger.defaultLogger.Debug("SDKHttp URL : {0}", url);
        SDKClass.GetInstance().StartCoroutine(_httpPost(url, success, failure));
    }

    /// <summary>
    /// Http post.
    /// </summary>
    /// <param name="url">Url.</param>
    private IEnumerator _httpPost(string url, Action<string> success, Action<string> failure) {
        // Pairs without '=' are skipped and values are not URL-decoded, so "a=1&b" sends only a=1.
        string[] s = url.Split('?');
        WWWForm form = null;
        if(s.Length >= 2) {
            string[] parames = s[1].Split('&');
            for(int i = 0, length = parames.Length; i < length; i++) {
                string[] kv = parames[i].Split('=');
                if(kv.Length >= 2) {
                    if(form == null) {
                        form = new WWWForm();
                    }
                    form.AddField(kv[0], kv[1]);
                }
            }
        }

        // With no usable pair the form stays null and WWW is built without a form, which sends a
        // GET to the part before '?'; otherwise the fields are POSTed there.
        WWW www = form == null ? new WWW(s[0]) : new WWW(s[0], form);

        yield return www;
        if(string.IsNullOrEmpty(www.error)) {
            if(success != null) success.Invoke(www.text);
        } else {
            
            Logger.defaultLogger.Error("SDKHttp error : {0} url : {1} ", www.error, url);
            if(failure != null) failure.Invoke(www.error); 
        }
        www.Dispose();
    }
}
