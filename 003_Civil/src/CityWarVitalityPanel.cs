/*
 * Lets the player confirm spending stamina on a card in city war. GetVitalityPanel stores the
 * card's model id and fills the remaining-count and tip labels. The confirm button sends the use
 * request and closes the dialog when the player holds at least one of the consumable item;
 * otherwise it opens the add-vitality window. The add button opens that same window unless the
 * purchase allowance is used up. SetVitalityNum re-reads the count so the label can be refreshed
 * from outside.
 */
using UnityEngine;
using Civil.Model;
using Config;
using ProtoBuf;
using Srvr_CrossSvr;

public class CityWarVitalityPanel : JallavanDialogBase
{
    private GameObject btnAdd;

    private GameObject btnSure;

    private GameObject btnCanel;

    private UILabel lblUseTips;

    private UILabel lblLeftVitality;

    private int curCardId;

    private int consumeNum;

    protected override void Initialize()
    {
        base.Initialize();
        btnCanel = Find("CannelButton") as GameObject;
        btnSure = Find("SureButton") as GameObject;
        btnAdd = Find("ButtonAdd") as GameObject;
        lblUseTips = Find("lblUseTips") as UILabel;
        lblLeftVitality = Find("lblLeftVitality") as UILabel;
        (Find("Label") as UILabel).text = LS.Str("file_cs_TipWinControl_0");
        (Find("lblCanel") as UILabel).text = LS.Str("file_cs_TipWinControl_1");
        (Find("lblTltle") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_42");
        UIEventListener.Get(btnAdd).onClick = new UIEventListener.VoidDelegate(OnButtonAdd);
        UIEventListener.Get(btnSure).onClick = new UIEventListener.VoidDelegate(OnButtonSure);
        UIEventListener.Get(btnCanel).onClick = new UIEventListener.VoidDelegate(OnClosePanel);
    }

    void OnButtonAdd(GameObject go)
    {
        // A leftBuyVitalityCount of exactly 0 blocks the purchase window and shows a tooltip
        // instead.
        if (GlobalData.CitySystemVo.leftBuyVitalityCount == 0)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("ex_c_city_war_ui_desc_43"));
            return;
        }
        WindowStack.Instance.OpenWindow(WindowResId.CityWarAddVitalityPanel, this, false);
    }

    public void GetVitalityPanel(int cardId)
    {
        string cardName = string.Empty;
        curCardId = cardId;
        lblLeftVitality.text = string.Format(LS.Str("ex_c_city_war_ui_desc_44"), GetVitalityNum());
        // If the card lookup returns null, the tip label keeps its previous text, though the count
        // label has already been updated.
        var cardData = GlobalData.PlayerVo.GetCardVoByModelId(curCardId);
        if (cardData != null)
        {
            cardName = Util.Instance.GetStringColor(cardData.FixedData.Name, ColorType.Green);
            lblUseTips.text = string.Format(LS.Str("ex_c_city_war_ui_desc_45"), cardData.FixedData.Name);
        }
    }

    public void SetVitalityNum()
    {
        lblLeftVitality.text = string.Format(LS.Str("ex_c_city_war_ui_desc_44"), GetVitalityNum());
    }

    // 确认使用体力卡
    void OnButtonSure(GameObject go)
    {
        // The count is re-read at click time, so stock bought through the add window counts
        // without reopening this dialog.
        if (GetVitalityNum() > 0)
        {
            CitySystemDataModel.Instance.CG_CITY_USE_VITALITY(curCardId);
            Close();
        }
        else
        {
            WindowStack.Instance.OpenWindow(WindowResId.CityWarAddVitalityPanel, this, false);
        }
    }

    private int GetVitalityNum()
    {
        // Counts held items with a fixed model id on every call and also caches the result in
        // consumeNum.
        consumeNum = GlobalData.ItemDataMng.GetItemNumByModelId(110136);
        return consumeNum;
    }

    void OnClosePanel(GameObject go)
    {
        Close();
    }
}
