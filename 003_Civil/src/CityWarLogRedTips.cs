/*
 * Controls the red-dot badge on the city-war log entry. The badge is hidden on Awake and shown
 * whenever a log push arrives. On the two hold-reward events it is shown or hidden according to
 * CitySystemVo.IsHasAward. OnDestroy removes each listener with the same key and handler it was
 * added with.
 */
using UnityEngine;
/// <summary>
/// 城战城战日志小红点
/// </summary>
public class CityWarLogRedTips : MonoBehaviour
{
    private GameObject goHint;

    private void Awake()
    {
        goHint = transform.Find("SpriteHint").gameObject;
        goHint.gameObject.SetActive(false);
        Messenger.AddListener(CityWarEvent.CITY_WAR_HOLD_REWARD.ToString(), SetCityRedTips);
        Messenger.AddListener(CityWarEvent.CITY_WAR_LOG_PUSH.ToString(), SetPushLogs);
        Messenger.AddListener(CityWarEvent.CITY_WAR_HOLD_RECEIVER_REWARD.ToString(), SetCityRedTips);
    }

    /// <summary>
    /// 设置是否有奖有奖励
    /// </summary>
    private void SetCityRedTips()
    {
        if (GlobalData.CitySystemVo.IsHasAward())
        {
            goHint.gameObject.SetActive(true);
        }
        else
        {
            goHint.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 设置推送城战日志
    /// </summary>
    private void SetPushLogs()
    {
        // A push shows the dot without checking awards. A later reward event can hide it again.
        goHint.SetActive(true);
    }

    private void OnDestroy()
    {
        Messenger.RemoveListener(CityWarEvent.CITY_WAR_HOLD_REWARD.ToString(), SetCityRedTips);
        Messenger.RemoveListener(CityWarEvent.CITY_WAR_LOG_PUSH.ToString(), SetPushLogs);
        Messenger.RemoveListener(CityWarEvent.CITY_WAR_HOLD_RECEIVER_REWARD.ToString(), SetCityRedTips);
    }
}
