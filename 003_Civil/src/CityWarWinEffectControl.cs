/*
 * Shows the stronghold capture effect for a pushed city-attack message and releases the UI
 * priority lock afterwards. PlayEffect builds the effect window once, starts it with HideAndReset
 * as its callback, and clears the stored push message. A null message only resets.
 */
using UnityEngine;
using Config;
using DG.Tweening;
using UnityEngine.UI;

public class CityWarWinEffectControl : WindowControl
{
    CityWarWinEffect winEffect;

    public override void Initialize()
    {
    }

    /// <summary>
    /// 播放城战 夺取要塞胜利 特效
    /// </summary>
    /// <param name="data"></param>
    public void PlayEffect(C3036_GC_PUSH_CITY_ATTACK data)
    {
        if (data == null)
        {
            HideAndReset();
            return;
        }

        if (winEffect == null)
        {
            winEffect = WindowLayer.Builder<CityWarWinEffect>("UI/CitySystem/CityPass/CityWarSiegeWinEffect", WindowLayerDefinition.WINDOW);
            GameObjectUtility.AddGameObject(LayerHolder.GetLayerRootObject(WindowLayerDefinition.WINDOW), winEffect.gameObject);
            winEffect.Initialize();
        }
        winEffect.OpenWinEffect(HideAndReset, (CityWarStrongholdType)data.strongholdType, data.strongholdId);
        // The stored message is consumed as soon as the effect starts.
        GlobalData.CitySystemVo.GC_PUSH_CITY_ATTACK = null;
    }

    void HideAndReset()
    {
        SingletonMono<UIPriorityManager>.Instance.busy = false;
        if (winEffect != null)
        {
            GameObject.Destroy(winEffect);
        }
    }

    public override void Dispose()
    {
        if (winEffect != null)
        {
            GameObject.Destroy(winEffect);
        }
    }
}
