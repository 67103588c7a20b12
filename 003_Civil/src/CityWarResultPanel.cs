/*
 * Shows the result of a city attack pushed by the server. On enable, if CitySystemVo holds a
 * pending GC_PUSH_CITY_ATTACK, it plays either a failure or a success effect. The stored message
 * is then cleared, and after a wait of timer seconds (2 by default) OnHide hides the effects,
 * clears the UIPriorityManager busy flag and closes the panel.
 */
using System.Collections;
using UnityEngine;

public class CityWarResultPanel : JallavanDialogBase
{
    private GameObject transEffect;
    private Transform transUIdtgcshibai;
    private Transform transUIdtgxchengchi01s;

    /// <summary>
    /// Seconds the result effect stays on screen before OnHide runs.
    /// </summary>
    private float timer = 2;

    protected override void OnEnable()
    {
        base.OnEnable();
        if (GlobalData.CitySystemVo.GC_PUSH_CITY_ATTACK != null)
        {
            ShowPanel(GlobalData.CitySystemVo.GC_PUSH_CITY_ATTACK);
        }
    }

    protected override void Initialize()
    {
        base.Initialize();
        transEffect = Find("Effect") as GameObject;
        NGUITools.SetActive(transEffect.gameObject, false);
    }

    public void ShowPanel(C3036_GC_PUSH_CITY_ATTACK data)
    {
        NGUITools.SetActive(gameObject, true);
        NGUITools.SetActive(transEffect.gameObject, false);
        StartCoroutine(PlayEffect(data));
    }

    /// <summary>
    /// 两种情况：    进攻据点-失败；进攻据点-成功；
    /// </summary>
    /// <returns></returns>
    private IEnumerator PlayEffect(C3036_GC_PUSH_CITY_ATTACK data)
    {
        if (data == null) yield break;

        NGUITools.SetActive(transEffect.gameObject, true);
        // isWin 0 plays the failure effect. Any other value plays the success sound and effect and
        // broadcasts a stronghold selection for data.cityId.
        if (data.isWin == 0) //守备失败失败
        {
            if (null == transUIdtgcshibai)
                transUIdtgcshibai = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIdtgcshibai", transEffect.gameObject).transform;
            NGUITools.SetActive(transUIdtgcshibai.gameObject, true);
        }
        else  //守备胜利
        {
            AudioManager.Play(AudioEnum.Audio_City_Pass);
            if (null == transUIdtgxchengchi01s)
                transUIdtgxchengchi01s = ResourceLoader.Instantiate("Effects/YT_pre/Effect_UIdtgxchengchi01", transEffect.gameObject).transform;
            NGUITools.SetActive(transUIdtgxchengchi01s.gameObject, true);

            //攻打成功关闭特效显示选中效果
            Messenger.Broadcast<int, bool>(CityWarEvent.CITY_WAR_CLICK_STRONGHOLD_BUTTON.ToString(), data.cityId, true);
        }
        // Cleared before the wait, so enabling the panel again does not replay the same result.
        GlobalData.CitySystemVo.GC_PUSH_CITY_ATTACK = null;
        yield return new WaitForSeconds(timer);
        OnHide();
    }

    public void OnHide()
    {
        if (null != transUIdtgcshibai)
            NGUITools.SetActive(transUIdtgcshibai.gameObject, false);
        if (null != transUIdtgxchengchi01s)
            NGUITools.SetActive(transUIdtgxchengchi01s.gameObject, false);
        if (null != transEffect)
            NGUITools.SetActive(transEffect.gameObject, false);
        // The busy flag is cleared before closing, after the effect has played.
        SingletonMono<UIPriorityManager>.Instance.busy = false;
        Close();
    }

    protected override void Dispose()
    {

    }

}
