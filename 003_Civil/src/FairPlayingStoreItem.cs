/*
 * Shows one goods row in the fair-play store. FairPlayingStorePanel calls Initialize and then
 * SetItemData with the goods config row. The buy button stays hidden until data is set, and is
 * hidden again when the player's Basis is below the goods' rank limit. A click checks the price
 * against LeftScore before sending the buy request with the goods id.
 */
using UnityEngine;

public class FairPlayingStoreItem : WindowControl
{
    int id;
    int cost;
    int rank;
    private UILabel labelName;
    private UILabel labelCost;
    private UILabel labelBuyBtn;
    private UILabel labelTips;

    private UIButton buyBtn;
    private GameObject icon;  
    private GameObject iconItem;

    public override void Initialize()
    {
        base.Initialize();

        labelName = Find("LabelItemName") as UILabel;
        labelCost = Find("LabelCost") as UILabel;
        labelBuyBtn = Find("Label") as UILabel;
        labelTips = Find("LabelTips") as UILabel;
        buyBtn = Find("BuyBtn") as UIButton;
        icon = Find("Icon") as GameObject;

        labelBuyBtn.text = LS.Str("common_buy");

        // The icon is an OutputItemSprite prefab instantiated under Icon and filled in by
        // SetGoodContent.
        iconItem = ResourceLoader.Instantiate("Prefabs/Common/OutputItemSprite",icon.transform);

        UIEventListener.Get(buyBtn.gameObject).onClick = OnBuyBtnClick;

        rank = 0;
        buyBtn.gameObject.SetActive(false);
    }

    private void OnBuyBtnClick(GameObject go)
    {
        AudioManager.Play(AudioEnum.Audio_Button_Click);
        
        // A price above LeftScore shows the fairplay_10 message and sends nothing.
        if (cost > GlobalData.FairPlayingManager.LeftScore)
        {
            ApplicationGlobal.tooltip.TooltipErrorMessage(LS.Str("fairplay_10"));
            return;
        }
        
       
        FairPlayingController.Instance.CG_FAIR_PLAY_BUY_GOODS(id);
    }

    public void SetItemData(Fair_play_goodsData vo)
    {
        id = vo.id;
        cost = vo.score;
        labelCost.text = cost.ToString();
        buyBtn.gameObject.SetActive(true);
        labelTips.gameObject.SetActive(false);

        // A rankIdLimit of 0 or less skips the rank check. Example: min_rank 5 against Basis 3
        // hides the button and shows the fairplay_7 tip with that rank's description.
        if (vo.rankIdLimit > 0)
        {
            var item = DATA.GetItemInFileById("rank", vo.rankIdLimit) as RankData;
            if (item != null)
            {
                rank = item.min_rank;
            }

            if (rank > GlobalData.PlayerVo.Basis)
            {
                buyBtn.gameObject.SetActive(false);
                labelTips.gameObject.SetActive(true);
                labelTips.text = string.Format(LS.Str("fairplay_7"), LS.StrWithCharp(item.description));
            }
        }

        SetGoodContent(vo.outputId.ToString());
    }

    public bool IsThisItem(int goodId)
    {
        return id == goodId ? true : false;
    }

    public void SetGoodContent(string id)
    {
        OutputDataVO info = GlobalData.OutputDataMng.GetNewOutPut(id);
        OutputItemControl control = iconItem.GetComponent<OutputItemControl>();

        // Only the first NewOwnLists entry is shown. If there are no entries or no
        // OutputItemControl, the icon and name stay unchanged.
        if (control != null && info.NewOwnLists.Count > 0)
        {
            control.SetData(info.NewOwnLists[0]);
            labelName.text = info.NewOwnLists[0].Name;
        }
    }

    public void ShowSuccessTip()
    {
        MoveUpTip.Show(buyBtn.gameObject, iconItem);
    }
}
