/*
 * Renders one purchase option in the token shop list from a CruciataPriceVO and picks a layout by
 * data.index: indexes 1 and 2 use the Type1 icon layout, higher ones the Type2 count layout. Index
 * 1 leads to recharge and is enabled only when that function is open. Index 2 shows the owned
 * count of item 110091 and is enabled only when that count is above zero. Higher indexes price a
 * token bundle. A click raises BuyCount with the VO; for bundles, CommitData has already filled in
 * typeCount and cost.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Config;
using Civil;
using Civil.Data;

public class UICruciataShadowPriceItem : UIItemRenderer
{
    UILabel lblShow;
    UILabel lblDungenNum;
    UILabel lblGo;

    GameObject objType1;
    GameObject objType2;

    UISprite spTypeIcon;
    UIButton btnGo;

    CruciataPriceVO data;
    /// <summary>
    /// Item model id used for both the owned count and the icon sprite name of option 2.
    /// </summary>
    readonly int dungeonId = 110091;

    protected override void Start()
    {
        objType1 = transform.FindChild("Type1").gameObject;
        objType2 = transform.FindChild("Type2").gameObject;
        lblShow = transform.FindChild("LabelShow").GetComponent<UILabel>();
        lblDungenNum = transform.FindChild("Type2/LabelNum").GetComponent<UILabel>();
        spTypeIcon = transform.FindChild("Type1/IconBg/IconSprite").GetComponent<UISprite>();
        btnGo = transform.FindChild("Button_Go").GetComponent<UIButton>();
        lblGo = btnGo.transform.FindChild("Label").GetComponent<UILabel>();

        UIEventListener.Get(btnGo.gameObject).onClick = ClickItem;

        base.Start();
    }

    protected override void CommitData()
    {
        data = mData as CruciataPriceVO;
        if (data == null)
            return;

        objType1.gameObject.SetActive(data.index <= 2);
        objType2.gameObject.SetActive(data.index > 2);
        switch (data.index)
        { 
            case 1:
                lblShow.text = LS.Str("wargod_02");
                lblDungenNum.text = string.Empty;
                lblGo.text = LS.Str("wargod_31");
                spTypeIcon.spriteName = "icon-jinbaoxiang";
                SpriteProxy.SetSpriteProxy(spTypeIcon, ResPath.CruciataShadowAtlas);
                bool active1 = GlobalData.FunctionOpenVO.GetState(EFunctions.EF_RECHARGE);
                btnGo.GetComponentInChildren<UISprite>().color = active1 ? Color.white : Color.black;
                btnGo.isEnabled = active1;
                break;
            case 2:
                lblShow.text = "x" + GlobalData.ItemDataMng.GetItemNumByModelId(dungeonId);
                lblDungenNum.text = string.Empty;
                lblGo.text = LS.Str("ex_sc_noPowerLabel2");
                spTypeIcon.spriteName = dungeonId.ToString();
                SpriteProxy.SetSpriteProxy(spTypeIcon, ResPath.ConsumeAtlas);
                bool active2 = GlobalData.ItemDataMng.GetItemNumByModelId(dungeonId) > 0;
                btnGo.GetComponentInChildren<UISprite>().color = active2 ? Color.white : Color.black;
                btnGo.isEnabled = active2;
                break;
            default:
                // Bundle options map to war_god_buy_token_count rows by index - 2, so index 3
                // reads row 1.
                War_god_buy_token_countData dungenItem = DATA.GetItemInFileById("war_god_buy_token_count", data.index - 2) as War_god_buy_token_countData;
                // If either lookup is missing, the method returns and the labels keep their
                // earlier text.
                if (GlobalData.CruciataGodDataMng.BaseData == null || dungenItem == null)
                    return;

                // typeCount and cost are written back on the VO so the BuyCount handler receives
                // them.
                data.typeCount = dungenItem.count;

                Dictionary<int, object> dic = (Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_token_pri");
                int cost = 0;
                int count = GlobalData.CruciataGodDataMng.BaseData.tokenBuyCount;
                // Adds one price per token for purchases tokenBuyCount + 1 through tokenBuyCount +
                // typeCount, clamping the row to dic.Count. E.g. tokenBuyCount 4, typeCount 3 and
                // 5 rows give rows 5, 5 and 5, so the last price counts three times.
                for (int i = count + 1; i <= count + data.typeCount; i++)
                {
                    int index = Mathf.Min(i, dic.Count);
                    if (dic.ContainsKey(index))
                    {
                        cost += (dic[index] as War_god_buy_token_priData).diamond;
                    }
                }
                data.cost = cost;
                lblShow.text = data.cost.ToString();
                lblDungenNum.text = "x" + data.typeCount.ToString();
                lblGo.text = LS.Str("common_buy");
                spTypeIcon.spriteName = string.Empty;
                btnGo.GetComponentInChildren<UISprite>().color = Color.white;
                btnGo.isEnabled = true;
                break;
        }
    }


    void ClickItem(GameObject go)
    {
        if (eventHandler != null)
            eventHandler(CruciataShadowEvent.BuyCount.ToString(), data);
    }
}
