/*
 * Fills and handles one entry in the cup-for-card exchange panel. UpdateItem takes a goods record,
 * finds the card it offers and its reward item, and shows name, VIP limit, cup cost, reward count
 * and icon. It then fills the progress bar from the card's star materials. Clicking the card opens
 * a preview. Clicking exchange checks VIP level, then cups, and only then sends the exchange
 * request by goods id.
 */
using System;
using UnityEngine;
using Civil.Data.Card;

public class GoldsteinExchangeItem : WindowControl
{
    private CardVO cardVO;
    private Pub_goodsData goodsData;
    private UILabel titleLabel;
    private UILabel exchangeBtnLabel;
    private UILabel exchangeCostLabel;
    private UILabel vipLabel;
    private UILabel processLabel;
    private UILabel awardCount;
    private GameObject cardBtn;
    private GameObject exchangeBtn;
    private UISprite cardSpirte;
    private UISprite exchangeBtnSpirte;
    private UISprite qualitySprite;
    private UISprite exchangeCostSpirte;
    private UISprite vipSprite;
    private UISprite titleSprite;
    private UISlider Slider;

	public GoldsteinExchangeItem()
	{
	}

    /// <summary>
    /// Looks up each child control through WindowControl.Find by name. It also wires both buttons,
    /// which read goodsData and cardVO, so UpdateItem must run before a click.
    /// </summary>
    public override void Initialize()
    {
        this.titleLabel = Find("TitleLabel") as UILabel;
        this.exchangeBtnLabel = Find("ExchangeBtnLabel") as UILabel;
        this.exchangeBtnLabel.text = LS.Str("Bar_003"); //兑换
        this.exchangeCostLabel = Find("ExchangeCostLabel") as UILabel;
        this.vipLabel = Find("VipLabel") as UILabel;
        this.processLabel = Find("ProcessLabel") as UILabel;
        this.awardCount = Find("AwardCount") as UILabel;
        this.cardBtn = Find("CardBtn") as GameObject;
        this.exchangeBtn = Find("ExchangeBtn") as GameObject;
        this.cardSpirte = Find("CardSprite") as UISprite;
        this.exchangeBtnSpirte = Find("ExchangeBtnSpirte") as UISprite;
        this.exchangeCostSpirte = Find("ExchangeCostSpirte") as UISprite;
        this.vipSprite = Find("VipSprite") as UISprite;
        this.titleSprite = Find("TitleSprite") as UISprite;
        this.qualitySprite = Find("QualitySprite") as UISprite;
        this.Slider = Find("Slider") as UISlider;
        UIEventListener.Get(this.cardBtn).onClick = this.OnClickCard;
        UIEventListener.Get(this.exchangeBtn).onClick = this.OnClickExchange;
    }

    void OnClickExchange(GameObject go)
    {
        // The VIP check comes first. A player below the limit gets a two-button dialog whose
        // confirm opens the shop over this panel; cancel does nothing.
        if (GlobalData.VipMng.CurrentVipLevel < this.goodsData.limitVipLevel)
        {
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            ApplicationGlobal.alert.Alert.ShowTwoButtonWin(
                LS.Str("Pub_Exchange_VipLevel_001"),
                delegate()
                {
                    WindowStack.Instance.OpenWindow(WindowResId.ShopPanel, WindowStack.Instance.GetWindow(WindowResId.GoldsteinExchangePanel), true);    //充值
                }, 
                delegate() { },
                LS.Str("queren_11"));
            return;
        }

        // With enough VIP but too few cups, only an error tooltip is shown and no request is sent.
        if (GlobalData.PlayerVo.cup < this.goodsData.cupCount)
        {
            //不能兑换
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("Bar_001"));
            return;
        }

        CardModel.Instance.CG_LUCK_EXCHARGE(this.goodsData.id);
    }

    void OnClickCard(GameObject go)
    {
        CardPreviewPanel win = WindowStack.Instance.OpenWindow(WindowResId.CardPreviewPanel, WindowStack.Instance.GetWindow(WindowResId.GoldsteinExchangePanel), true) as CardPreviewPanel;
        // If the preview window did not open, it is not filled.
        if (!win)
        {
            return;
        }
        win.SetCardData(this.cardVO, true, 120);
    }

    public void UpdateItem( Pub_goodsData goodData) 
    {
        // goodsData is stored before the output lookup, so if that lookup returns null the click
        // handlers use the new record while the display keeps the previous one.
        goodsData = goodData;

        OutputDataVO outputDataVo = GlobalData.OutputDataMng.GetNewOutPut(goodData.outputId.ToString());

        if (outputDataVo == null) return;

        // Only the first output entry is shown; its id picks the icon and quality frame, and its
        // Number is the reward count.
        OutputDataBaseVO itemDataVo = outputDataVo.NewOwnLists[0];
        ItemVo tableItem = GlobalData.ItemDataMng.GetItemData(itemDataVo.outputid);

		cardVO = GlobalData.PlayerVo.GetCardVoByModelId(goodData.cardId);
        titleLabel.text = cardVO.FixedData.Name;    //card name
		
		// The VIP sprite and label show only when the goods has a VIP limit above zero.
		vipSprite.gameObject.SetActive(goodData.limitVipLevel > 0);
		vipLabel.gameObject.SetActive(goodData.limitVipLevel > 0);
		vipLabel.text = LS.Str("Bar_002") + "vip" + goodData.limitVipLevel;   //vip limit

        exchangeCostLabel.text = goodData.cupCount.ToString(); // have to exchange count

        awardCount.text = itemDataVo.Number; //card awarad count

		SpriteProxy.SetSpriteProxy (this.cardSpirte, tableItem.atlasType);
		cardSpirte.spriteName = tableItem.icon.ToString();
        this.qualitySprite.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)tableItem.quality, 11);

        UpdateSoulSilder();
    }
	
    /// <summary>
    /// Below the star cap (common value 701), the bar shows owned card items over the amount needed
    /// for the next star. Convert.ToSingle prevents integer division: 30 of 60 gives 0.5 and
    /// "30/60". At or above the cap the bar is full and shows the full-label text.
    /// </summary>
    void UpdateSoulSilder()
    {
        if (cardVO.CardStar < int.Parse(GlobalData.CommonValue.GetValue(701)))
        {
            CardUpGradeMaterialVO cardUpGradeVo = GlobalData.CardUpGradeMaterialDataMng.GetCardUpGradeMaterialVOsById(cardVO.FixedData.CardId.ToString())[cardVO.CardStar];
            Slider.value = Convert.ToSingle(cardVO.CardItemNum) / cardVO.RisingStarNum;
            string sliderString = string.Format("{0}/{1}", cardVO.CardItemNum, cardVO.RisingStarNum);
            processLabel.text = sliderString;
        }
        else
        {
            Slider.value = 1f;
            processLabel.text = LS.Str("file_cs_TroopPreModule_1"); //"已满"
        }
    }
}
