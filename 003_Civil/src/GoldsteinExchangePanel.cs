/*
 * Lists the cup-exchange goods by filling one child item per record. It refreshes every time
 * UPDATEINFO is broadcast while open, and unsubscribes on Dispose.
 */
using System.Collections.Generic;
using Civil.Data.Card;
using Civil.Data.Card.Extensions;
using Config;
using UnityEngine;

public class GoldsteinExchangePanel : JallavanDialogBase {

    public List<GoldsteinExchangeItem> goldsteinExchangeItems;

    public GoldsteinExchangePanel()
    {
    }

    protected override void Initialize()
    {
        base.Initialize();
        this.allowMaskClick = true;
        UpdateItemInfo();
        Messenger.AddListener(CardSystemEvent.UPDATEINFO.ToString(), UpdateItemInfo);

    }

    private void UpdateItemInfo()
    {
        // Goods are matched in order to children ExchangeCard1, ExchangeCard2 and so on, so each
        // record needs a matching child. Each refresh calls Initialize again before UpdateItem,
        // rebinding controls and button handlers.
        if (GlobalData.GoldsteinExchangeData.goodsDatas != null && GlobalData.GoldsteinExchangeData.goodsDatas.Count > 0)
        {
            int i = 1;
            foreach (Pub_goodsData goodData in GlobalData.GoldsteinExchangeData.goodsDatas)
            {
                GoldsteinExchangeItem goldteinExchangeItem = Find("ExchangeCard" + i) as GoldsteinExchangeItem;
                goldteinExchangeItem.Initialize();
                goldteinExchangeItem.UpdateItem(goodData);
                i++;
            }
        }
    }

    protected override void Dispose()
    {
        base.Dispose();
        Messenger.RemoveListener(CardSystemEvent.UPDATEINFO.ToString(), UpdateItemInfo);
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
    }

    void OnClickClose(GameObject go)
    {
        this.Close();
    }

}
