/*
 * Lists fair-play store goods along with the player's remaining score. Show requests the goods
 * list. GetGoods rebuilds the rows and updates the score, BuyGoods updates only the score, and
 * ShowBuyTips plays the success tip on the row for a bought goods id. Rows are
 * FairPlayingStoreItem components cloned from a hidden template and kept in items.
 */
using System.Collections.Generic;
using UnityEngine;

public class FairPlayingStorePanel : JallavanDialogBase
{
    private UILabel labelTitle;
    private UIButton closeBtn;
    private UIGrid grid;
    private GameObject goodPrefab;
    private UILabel labellScore;

    List<FairPlayingStoreItem> items;


    protected override void Initialize()
    {
        base.Initialize();
        
        labelTitle = Find("Label_Title") as UILabel;
        closeBtn = Find("Button_Close") as UIButton;
        grid = Find("Grid") as UIGrid;
        goodPrefab = Find("SpriteItem") as GameObject;
        labellScore = Find("LabellScore") as UILabel;

        labelTitle.text = LS.Str("fairplay_6");

        goodPrefab.SetActive(false);

        items = new List<FairPlayingStoreItem>();
        UIEventListener.Get(closeBtn.gameObject).onClick = base.Close;
    }

    protected override void Dispose()
    {
        base.Dispose();
    }

    protected override void Show()
    {
        base.Show();
        AudioManager.Play(AudioEnum.Audio_Popup_Window);
        FairPlayingController.Instance.CG_GET_FAIR_PLAY_GOODS();
    }

    public void BuyGoods()
    {
        UpdateScore();
    }

    public void GetGoods(listFairPlayGood[] goodsList)
    {
        SetgoodsData(goodsList);
        UpdateScore();
    }

    private void UpdateScore()
    {
        labellScore.text = GlobalData.FairPlayingManager.LeftScore.ToString();
    }

    public void SetgoodsData(listFairPlayGood[] goodsList)
    {
        // Children are destroyed immediately, starting from the last index, because each removal
        // shifts the indexes of the children after it.
        for (int i = grid.transform.childCount - 1; i >= 0; i--)
        {
            DestroyImmediate(grid.transform.GetChild(i).gameObject);
        }
        items.Clear();
        for (int i = 0; i < goodsList.Length; i++)
        {
            GameObject obj = NGUITools.AddChild(grid.gameObject, goodPrefab);

            Fair_play_goodsData vo = DATA.GetItemInFileById("fair_play_goods", goodsList[i].goodsId) as Fair_play_goodsData;
            // If one goods id has no config row, that row's clone is removed and the build
            // goes on with the later goods.
            if(vo == null)
            {
                DestroyImmediate(obj);
                continue;
            }
            obj.SetActive(true);
            // Initialize is called here by hand, before SetItemData, because SetItemData uses the
            // labels and icon that Initialize looks up.
            FairPlayingStoreItem comp = NGUITools.AddMissingComponent<FairPlayingStoreItem>(obj);
            comp.Initialize();
            comp.SetItemData(vo);

            items.Add(comp);
            grid.repositionNow = true;
        }
    }

    public void ShowBuyTips(int goodId)
    {
        // Stops at the first row whose id matches. An id with no row shows nothing.
        for (int i = 0; i < items.Count; i ++)
        {
            if (items[i].IsThisItem(goodId))
            {
                items[i].ShowSuccessTip();
                break;
            }
        }
    }

}
