/*
 * Red-packet reward popup. Each enable plays a pop-in scale, from 0.1 up to 1.2 in 0.2 s and then
 * down to 1 in 0.1 s, and prepares a hidden effect that is created only once. The open button
 * hides itself, shows the effect and slides the top flap away. After 0.4 s it sets isClick, which
 * lets a click on the background close the panel. Closing restores the flap and clears the title
 * for the next show. SetPraise fills in the title, icon and amount.
 */
using UnityEngine;
using System.Collections;
using Proto;

/// <summary>
/// 城战领取奖励滑动开出红包
/// </summary>

public class CityWarRedPacketPanel : JallavanDialogBase
{
    private UIButton btnOpen;
    // 红包节点
    private UISprite redContent;
    // 红包顶部
    private UISprite redTop;
    private UISprite iconAward;
    private UILabel lblTitle;
    private UILabel lblAwardNum;

    private TweenScale redWindowTweenScale;
    private GameObject effectHongbao;
    private GameObject closeBg;
    /// <summary>
    /// Stays false until the opening animation has run. While false, ClosePanel does nothing.
    /// </summary>
    private bool isClick;

    protected override void OnEnable()
    {
        base.OnEnable();
        StartCoroutine(RedWindowAnimation());
    }

    protected override void Initialize()
    {
        base.Initialize();
        redWindowTweenScale = gameObject.GetComponent<TweenScale>();
        btnOpen = Find("Button_Open") as UIButton;
        redTop = Find("Top") as UISprite;
        lblTitle = Find("Title_label") as UILabel;
        redContent = Find("red") as UISprite;
        lblAwardNum = Find("icon_num") as UILabel;
        iconAward = Find("icon_diamond") as UISprite;
        closeBg = Find("bottom") as GameObject;

        (Find("Title_label") as UILabel).text = LS.Str("city_war_gxndzm");
        (Find("Button_Open_Label") as UILabel).text = LS.Str("city_war_chb");

        UIEventListener.Get(btnOpen.gameObject).onClick = OpenRedPacket;
        UIEventListener.Get(closeBg.gameObject).onClick = ClosePanel;
    }

    protected override void Dispose()
    {
        base.Dispose();
        // The effect is created as a child of this panel on its first enable.
        if (effectHongbao != null)
            Destroy(effectHongbao);
    }

    /// <summary>
    /// 打开红包
    /// </summary>
    /// <param name="go"></param>
    private void OpenRedPacket(GameObject go)
    {
        NGUITools.SetActive(btnOpen.gameObject, false);
        StartCoroutine(LodingEffect());
    }

    private void ClosePanel(GameObject go)
    {
        if (!isClick) return;
        Close();
        // Moves the flap back from the y=2000 target set by LodingEffect to where it starts.
        redTop.transform.localPosition = new Vector3(-111.5f, 92.5f, 0f);
        lblTitle.text = string.Empty;
        isClick = false;
    }

    private IEnumerator LodingEffect()
    {
        // effectHongbao is created in RedWindowAnimation, so this relies on OnEnable having run
        // first.
        effectHongbao.SetActive(true);
        yield return new WaitForSeconds(0.2f);
        TweenPosition.Begin(redTop.gameObject, 0.7f, new Vector3(-111.5f, 2000f, 0f));
        yield return new WaitForSeconds(0.2f);
        isClick = true;
    }

    private IEnumerator RedWindowAnimation()
    {
        if (effectHongbao == null)
        {
            effectHongbao = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_UIhongbao", gameObject);
        }
        effectHongbao.transform.localPosition = new Vector3(0, 45, 0);
        effectHongbao.SetActive(false);

        redWindowTweenScale.duration = 0.2f;
        redWindowTweenScale.from = new Vector3(0.1f, 0.1f, 0.1f);
        redWindowTweenScale.to = new Vector3(1.2f, 1.2f, 1.2f);

        redWindowTweenScale.ResetToBeginning();
        redWindowTweenScale.PlayForward();

        // Waits for the first tween, including any delay, before reusing the same component for
        // the settle step.
        yield return new WaitForSeconds(redWindowTweenScale.duration + redWindowTweenScale.delay);

        redWindowTweenScale.duration = 0.1f;
        redWindowTweenScale.from = new Vector3(1.2f, 1.2f, 1.2f);
        redWindowTweenScale.to = Vector3.one;

        redWindowTweenScale.ResetToBeginning();
        redWindowTweenScale.PlayForward();
    }
    /// <summary>
    /// 设置歌颂大姐大获取小费
    /// </summary>
    public void SetPraise(int diamond, int strength)
    {
        // Diamonds take precedence over strength. When both are zero or less, the labels and icon
        // keep their previous values.
        if (diamond > 0)
        {
            lblTitle.text = LS.Str("file_cs_CityWarCastellan_10");
            iconAward.spriteName = "icon-diamond";
            lblAwardNum.text = string.Format(LS.Str("file_cs_CityWarCastellan_8"), diamond);
        }
        else if (strength > 0)
        {
            lblTitle.text = LS.Str("file_cs_CityWarCastellan_12");
            iconAward.spriteName = "icon-physical strength";
            lblAwardNum.text = string.Format(LS.Str("file_cs_CityWarCastellan_9"), strength);
        }
    }
}
