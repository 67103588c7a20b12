/*
 * Shows the gang worship window with free, gold and diamond options. Initialize sets the localized
 * texts and wires the three option buttons. SetData stores the target id and copies the rewards
 * and costs from the shared GangWorshipVO into the labels and into needGold and needDiamond. Each
 * click first checks the gang's remaining worship count. The gold and diamond options ask for
 * confirmation of the cost before sending a worship request of type 1, 2 or 3 with the stored id.
 */
using UnityEngine;

public class GangWorshipPanel : JallavanDialogBase
{
    UILabel labelTitle;
    GameObject closeBtn;
    //信仰
    UILabel labelFree;
    UILabel labelGold;
    UILabel labelDiamond;
    UILabel labelFreeCouldGet;
    UILabel labelGoldCouldGet;
    UILabel labelDiamondCouldGet;
    UILabel labelNeedFree;
    UILabel labelNeedGoldNum;
    UILabel labelNeedDiamondNum;
    GameObject freeBtn;
    GameObject goldBtn;
    GameObject diamondBtn;

    /// <summary>
    /// Set by SetData and sent with every worship request, so SetData must run before any click.
    /// </summary>
    long id;
    /// <summary>
    /// Costs copied from GangWorshipVO by SetData. They are used both for the affordability check
    /// and in the confirmation text.
    /// </summary>
    int needGold;
    int needDiamond;

    protected override void Initialize()
    {
        labelTitle = (UILabel)Find("Label_Title");
        closeBtn = (GameObject)Find("Button_Back");
        labelFree = (UILabel)Find("FreeLabel");
        labelGold = (UILabel)Find("GoldLabel");
        labelDiamond = (UILabel)Find("DiamondLabel");
        labelFreeCouldGet = (UILabel)Find("FreeCouldGetLabel");
        labelGoldCouldGet = (UILabel)Find("GoldCouldGetLabel");
        labelDiamondCouldGet = (UILabel)Find("DiamondCouldGetLabel");
        labelNeedFree = (UILabel)Find("MianFeiLabel");
        labelNeedGoldNum = (UILabel)Find("GoldNeedLabel");
        labelNeedDiamondNum = (UILabel)Find("DiamondNeedLabel");
        freeBtn = (GameObject)Find("FreeSpriteIcon");
        goldBtn = (GameObject)Find("GoldSpriteIcon");
        diamondBtn = (GameObject)Find("DiamondSpriteIcon");

        labelTitle.text = LS.Str("gang_mobai");
        labelFree.text = LS.Str("gang_mianfeimobai");
        labelGold.text = LS.Str("gang_jinbimobai");
        labelDiamond.text = LS.Str("gang_zuanshimobai");
        labelNeedFree.text = LS.Str("common_free");

        UIEventListener.Get(closeBtn).onClick = Close;
        UIEventListener.Get(freeBtn).onClick = OnFreeBtnClick;
        UIEventListener.Get(goldBtn).onClick = OnGoldBtnClick;
        UIEventListener.Get(diamondBtn).onClick = OnDiamondBtnClick;
    }

    public void SetData(long id)
    {
        this.id = id;
        GangWorshipVO worshipVO = GlobalData.GangDataMng.GetWorshipVO();
        // Each reward label reads as the localized prefix, a colon, then the amount.
        labelFreeCouldGet.text = LS.Str("gang_modetili") + ": " + worshipVO.FreeCouldGet;
        labelGoldCouldGet.text = LS.Str("gang_modetili") + ": " + worshipVO.GoldCouldGet;
        labelDiamondCouldGet.text = LS.Str("gang_modetili") + ": " + worshipVO.DiamondCouldGet;
        labelNeedGoldNum.text = worshipVO.NeedGoldNum.ToString();
        labelNeedDiamondNum.text = worshipVO.NeedDiamondNum.ToString();
        needDiamond = worshipVO.NeedDiamondNum;
        needGold = worshipVO.NeedGoldNum;
    }

    void OnFreeBtnClick(GameObject obj)
    {
        GangMyVo gangInfoData = GlobalData.GangDataMng.GetGangInfo();
        // Each of the three handlers starts with this check. A LeftWorshipCount of 0 or less shows
        // an error tooltip and sends nothing.
        int leftWorship = gangInfoData.LeftWorshipCount;
        if (leftWorship > 0)
        {
            // The request type byte is 1 for free, 2 for gold and 3 for diamond.
            GangController.Instance.CG_GANG_WORSHIP(id, (byte)1);
		}
		else
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_shengyucishubz"));
		}
    }
    void OnGoldBtnClick(GameObject obj)
    {
        GangMyVo gangInfoData = GlobalData.GangDataMng.GetGangInfo();
        int leftWorship = gangInfoData.LeftWorshipCount;
        if (leftWorship > 0)
        {
            int curGold = GlobalData.PlayerVo.gold;
            // When the player has at least needGold, the request is sent only after confirming a
            // dialog that shows the cost. For example, 500 gold against a cost of 200 opens the
            // dialog.
            if (curGold >= needGold)
            {
				ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.Str("gang_xiaohaojbmb"), needGold), () =>
                {
                    GangController.Instance.CG_GANG_WORSHIP(id, (byte)2);
                }, LS.Str("queren_21"));
            }
            else
            {
                GangController.Instance.CG_GANG_WORSHIP(id, (byte)2);
            }
		}
		else
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_shengyucishubz"));
		}
    }
    void OnDiamondBtnClick(GameObject obj)
    {
        GangMyVo gangInfoData = GlobalData.GangDataMng.GetGangInfo();
        int leftWorship = gangInfoData.LeftWorshipCount;
        if (leftWorship > 0)
        {
            int curDiamond = GlobalData.PlayerVo.diamond;
            // Same flow as the gold option, compared against the player's diamonds and
            // needDiamond.
            if (curDiamond >= needDiamond)
            {
				ApplicationGlobal.alert.Alert.ShowTwoButtonWin(string.Format(LS.Str("gang_xiaohaozsmb"), needDiamond), () =>
                {
                    GangController.Instance.CG_GANG_WORSHIP(id, (byte)3);
                }, LS.Str("queren_21"));
            }
            else
            {
                GangController.Instance.CG_GANG_WORSHIP(id, (byte)3);
            }
		}
		else
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("gang_shengyucishubz"));
		}
    }
}
