/*
 * Praise panel for a stronghold's castellan. The caller passes the stronghold id to GetPraiseData,
 * which stores it and requests the praise info. The reply comes back through the Messenger as
 * SetPraiseData, which caches the notice and castellan id. Praising sends a request with the
 * stored id. Its reply updates the counts, locks the button and opens the red-packet panel with
 * the tip. Only the castellan can open the notice editor, and a notice event refreshes the shown
 * text. Listeners are added in Initialize and removed in Dispose.
 */
using UnityEngine;
using Civil.Data.Scene;
/// <summary>
/// 城战歌颂大姐大
/// </summary>
public class CityWarPraisePanel : JallavanDialogBase
{
    private UIButton btnClose;
    private UIButton btnPraise;
    private UISprite casteanIcon;
    private UISprite spriteBg;
    private UISprite btnBg;
    private UILabel lblTips;
    private UILabel lblCasteanName;
    private UILabel lblGangName;
    private UILabel lblAlreadyPraise;
    private UILabel lblLeftPraise;
    private UILabel lblNotice;

    /// <summary>
    /// Set by GetPraiseData and reused by OnButtonPraise, so GetPraiseData has to run first.
    /// </summary>
    private int strongholdId;
    private string notice;
    /// <summary>
    /// Taken from the latest info reply and used to check ownership for notice editing. It is 0
    /// before any reply arrives.
    /// </summary>
    private long castellanId;

    protected override void Initialize()
    {
        base.Initialize();

        btnClose = Find("Button_Back") as UIButton;
        btnPraise = Find("ButtonPraise") as UIButton;
        casteanIcon = Find("castellanIcon") as UISprite;
        spriteBg = Find("background") as UISprite;
        btnBg = Find("spriteBg0") as UISprite;
        lblCasteanName = Find("casteanName") as UILabel;
        lblGangName = Find("lblGangName") as UILabel;
        lblAlreadyPraise = Find("lblAlreadyPraise") as UILabel;
        lblLeftPraise = Find("lblLeftPraise") as UILabel;
        lblTips = Find("lblTips") as UILabel;
        lblNotice = Find("lblInput") as UILabel;
        lblTips.text = LS.Str("ex_c_city_war_ui_desc_15");
        (Find("castellanHint") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_16");
        (Find("lblCastean") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_17");
        (Find("Label_Title") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_18");
        (Find("lblPraise") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_19");

        UIEventListener.Get(btnClose.gameObject).onClick = OnClosePanel;
        UIEventListener.Get(btnPraise.gameObject).onClick = OnButtonPraise;
        UIEventListener.Get(btnBg.gameObject).onClick = OpenNoticePanel;

        Messenger.AddListener<C3036_GC_CITY_GET_PRAISE_INFO>(CityWarEvent.CITY_GET_PRAISE_INFO.ToString(), SetPraiseData);
        Messenger.AddListener<C3036_GC_CITY_PRAISE>(CityWarEvent.CITY_WAR_PRAISE.ToString(), UpdatePraiseData);
        Messenger.AddListener<C3036_GC_SET_CITY_NOTICE>(CityWarEvent.CITY_WAR_SET_NOTICE.ToString(), SetNotice);
    }

    protected override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListener<C3036_GC_CITY_GET_PRAISE_INFO>(CityWarEvent.CITY_GET_PRAISE_INFO.ToString(), SetPraiseData);
        Messenger.RemoveListener<C3036_GC_CITY_PRAISE>(CityWarEvent.CITY_WAR_PRAISE.ToString(), UpdatePraiseData);
        Messenger.RemoveListener<C3036_GC_SET_CITY_NOTICE>(CityWarEvent.CITY_WAR_SET_NOTICE.ToString(), SetNotice);
    }

    /// <summary>
    /// 获取歌颂
    /// </summary>
    /// <param name="id">据点Id</param>
    public void GetPraiseData(int id)
    {
        strongholdId = id;
        CitySystemDataModel.Instance.CG_CITY_GET_PRAISE_INFO(strongholdId);
    }

    /// <summary>
    /// 设置歌颂
    /// </summary>
    /// <param name="praiseData"></param>
    private void SetPraiseData(C3036_GC_CITY_GET_PRAISE_INFO praiseData)
    {
        lblCasteanName.text = praiseData.name;
        notice = praiseData.notice;
        castellanId = praiseData.castellanId;
        casteanIcon.spriteName = Util.Instance.GetPlayerIcon(praiseData.iconId);
        // isPraise 1 disables the button's collider, so clicks are ignored, and blackens the
        // background. Any other value re-enables the button.
        btnPraise.GetComponent<BoxCollider>().enabled = praiseData.isPraise == 1 ? false : true;
        spriteBg.color = praiseData.isPraise == 1 ? Color.black : Color.white;
        // The tip is shown only when CitySystemVo reports the hold as the player's own.
        lblTips.gameObject.SetActive(GlobalData.CitySystemVo.IsMyHold());
        // Zero or negative remaining praises are colored red, and positive counts green. For
        // example, 0 shows a red "0" and 2 shows a green "2".
        string leftPraiseCount = praiseData.leftPraiseCount <= 0 ? Util.Instance.GetStringColor(praiseData.leftPraiseCount.ToString(), ColorType.Red) : Util.Instance.GetStringColor(praiseData.leftPraiseCount.ToString(), ColorType.Green);
        lblAlreadyPraise.text = string.Format(LS.Str("ex_c_city_war_ui_desc_20"), praiseData.totalPraiseCount);
        lblLeftPraise.text = LS.Str("ex_c_city_war_ui_desc_21") + leftPraiseCount;
        // When the gang name is empty, the label keeps whatever text it already had.
        if (!string.IsNullOrEmpty(praiseData.gangName))
        {
            lblGangName.text = "[" + praiseData.gangName + "]";
        }
        // An empty notice shows a localized placeholder. The cached notice field still holds the
        // empty value, and that is what the editor receives.
        if (string.IsNullOrEmpty(praiseData.notice))
        {
            lblNotice.text = LS.Str("ex_c_city_war_ui_desc_22");            
        }else
        {
            lblNotice.text = praiseData.notice;
        }
    }

    /// <summary>
    /// 更新歌颂
    /// </summary>
    /// <param name="data"></param>
    private void UpdatePraiseData(C3036_GC_CITY_PRAISE data)
    {
        // praiseVal fills the total-praise text, and praiseCount is colored with the same
        // red/green rule as in SetPraiseData.
        lblAlreadyPraise.text = string.Format(LS.Str("ex_c_city_war_ui_desc_20"), data.praiseVal);
        string leftPraiseCount = data.praiseCount <= 0 ? Util.Instance.GetStringColor(data.praiseCount.ToString(), ColorType.Red) : Util.Instance.GetStringColor(data.praiseCount.ToString(), ColorType.Green);
        lblLeftPraise.text = LS.Str("ex_c_city_war_ui_desc_21") + leftPraiseCount;
        // After any praise reply, the button is locked the same way isPraise 1 locks it.
        btnPraise.GetComponent<BoxCollider>().enabled = false;
        spriteBg.color = Color.black;
        // The red-packet panel opens with this panel as its parent and is given the diamond and
        // strength amounts from the reply.
        CityWarRedPacketPanel cityWarRedPacket = WindowStack.Instance.OpenWindow(WindowResId.CityWarRedPacketPanel, this, false) as CityWarRedPacketPanel;
        cityWarRedPacket.SetPraise(data.diamond, data.tili);
    }

    private void SetNotice(C3036_GC_SET_CITY_NOTICE data)
    {
        // Updates the cached notice as well, so the next editor opening starts from the new text.
        notice = data.notice;
        lblNotice.text = notice;
    }

    private void OnButtonPraise(GameObject go)
    {
        CitySystemDataModel.Instance.CG_CITY_PRAISE(strongholdId);
    }

    private void OpenNoticePanel(GameObject go)
    {
        // 不是城主不允许设置公告
        long playerId = GlobalData.PlayerVo.playerId;
        // The player's id is compared with the cached castellanId. Anyone else gets an error
        // tooltip instead of the editor.
        if (playerId != castellanId)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_c_city_war_ui_desc_23"));
            return;
        }
        GangNoticePanel gangNotice = WindowStack.Instance.OpenWindow(WindowResId.GangNoticePanel, this, false) as GangNoticePanel;
        gangNotice.SetNotice(notice, NoticeType.CITYWAR_NOTICE);
    }

    private void OnClosePanel(GameObject go)
    {
        Close();
    }
}
