/*
 * Shows a gang feast red-envelope popup. setViewInfo fills in the host's name, icon and ration
 * from a C2035_GC_GANG_RECEIVE_FEAST message and keeps its feastId. Each time the popup is enabled
 * it plays a two-stage pop-in and makes sure the envelope effect exists. Clicking Open hides the
 * button, shows the effect, slides the top part off screen and asks the server to open the
 * envelope with the stored feastId. ClosePanelCoroutine closes the popup after one second and then
 * requests fresh feast info.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class GangShengYanRedPacketPanel : JallavanDialogBase
{
    UIButton btnOpen;
    UILabel playerName;
    UILabel message;
    UILabel physicNum;
    UISprite playerIcon;    
    TweenScale redWindowTweenScale;
    GameObject effectHongbao;
    GameObject topPanel;

    /// <summary>
    /// Set only by setViewInfo. If that has not run before the Open click, the request carries the
    /// default 0.
    /// </summary>
    int feastId;
    bool isClick;

    protected override void OnEnable()
    {
        base.OnEnable();
        StartCoroutine(RedWindowAnimation());
    }

    protected override void Initialize()
    {
        base.Initialize();

        btnOpen = (UIButton)Find("Button_Open");
        playerName = (UILabel)Find("PlayerName");
        message = (UILabel)Find("Message");
        physicNum = (UILabel)Find("Label_physic_num");
        playerIcon = (UISprite)Find("PlayerIcon");
        topPanel = (GameObject)Find("Top");

        redWindowTweenScale = gameObject.GetComponent<TweenScale>();
        

        UIEventListener.Get(btnOpen.gameObject).onClick = this.OpenRedPacket;        
    }

    public void setViewInfo(C2035_GC_GANG_RECEIVE_FEAST protocol)
    {
        
        playerName.text = protocol.name;
        physicNum.text = protocol.ration + LS.Str("gang_syhb_physic_text");
        message.text = LS.Str("gang_syhb_someone_open");

        feastId = protocol.feastId;
        playerIcon.spriteName = Util.Instance.GetPlayerIcon(protocol.icon);
    }

    protected override void Dispose()
    {
        base.Dispose();

        // The effect is created lazily in RedWindowAnimation, so it may not exist when the panel
        // is disposed.
        if (effectHongbao != null)
            GameObject.Destroy(effectHongbao);
    }

    private void OpenRedPacket(GameObject go)
    {
        if (!isClick)
        {
            // The flag and the hidden button make repeated clicks do nothing. isClick is not
            // cleared in this class, so each panel instance sends the open request at most once.
            isClick = true;
            NGUITools.SetActive(btnOpen.gameObject, false);
            //打开宴请
            StartCoroutine(LodingEffect());            
        }
        
    }

    public void ClosePanelCoroutine()
    {
        StartCoroutine(ClosePanel());
    }

    public IEnumerator ClosePanel()
    {
        yield return new WaitForSeconds(1f);
        // The feast info is requested after Close so that any GC_GET_FEAST_INFO listener can
        // redraw with the updated counts.
        Close();
        GangController.Instance.CG_GET_FEAST_INFO();
    }

    IEnumerator LodingEffect()
    {
        // This relies on RedWindowAnimation having created effectHongbao when the panel was
        // enabled.
        effectHongbao.SetActive(true);
        yield return new WaitForSeconds(0.2f);

        // Timing: the effect shows first, and the top slides upward 0.2 s later over 0.7 s. The
        // open request goes out 0.4 s after the click, while the slide is still running.
        TweenPosition.Begin(topPanel.gameObject, 0.7f, new Vector3(-111.5f, 2000f, 0f));

        yield return new WaitForSeconds(0.2f);
        GangController.Instance.CG_GANG_OPEN_RED_ENVELOPE(feastId);
    }

    IEnumerator RedWindowAnimation()
    {
        // The effect is instantiated once per panel and hidden again on every enable, so it
        // appears only after Open is clicked.
        if (effectHongbao == null)
            effectHongbao = ResourceLoader.Instantiate(ResPath.EffectsPath + "Effect_UIhongbao", this.gameObject);
        effectHongbao.transform.localPosition = new Vector3(0f, 45f, 0f);
        effectHongbao.SetActive(false);

        redWindowTweenScale.duration = 0.2f;
        redWindowTweenScale.from = new Vector3(0.1f, 0.1f, 0.1f);
        redWindowTweenScale.to = new Vector3(1.2f, 1.2f, 1.2f);

        redWindowTweenScale.ResetToBeginning();
        redWindowTweenScale.PlayForward();

        // Overshoot then settle: the scale goes from 0.1 to 1.2 in 0.2 s. After waiting that
        // duration plus any tween delay, it eases back from 1.2 to 1 in 0.1 s.
        yield return new WaitForSeconds(redWindowTweenScale.duration + redWindowTweenScale.delay);

        redWindowTweenScale.duration = 0.1f;
        redWindowTweenScale.from = new Vector3(1.2f, 1.2f, 1.2f);
        redWindowTweenScale.to = Vector3.one;

        redWindowTweenScale.ResetToBeginning();
        redWindowTweenScale.PlayForward();        
    }
}
