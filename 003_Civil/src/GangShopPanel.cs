/*
 * Runs the gang shop window. Initialize binds the labels and starts rendering an NPC model into a
 * texture, and Dispose removes that model. Each Show plays the shop music, requests shop data from
 * the server and, one frame later, builds the item rows from the gang_shop table if they do not
 * exist yet. It then refreshes each row's level lock. SetBuyShopData handles a purchase reply: it
 * updates the coin and crystal balances and plays the success tip on the matching row.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class GangShopPanel : JallavanDialogBase
{
    GameObject closeBtn;
    GameObject item;
    UITexture modelTexture;
    UIGrid parentGrid;

    UILabel lblShopCount;
    UILabel lblCrystal;

    ReplaceWindowModel npcModel;
    /// <summary>
    /// Filled once by InitItems and reused on every later Show.
    /// </summary>
    private List<GangShopItem> items = new List<GangShopItem>();

    protected override void Initialize()
    {
        base.Initialize();

        closeBtn = (GameObject)Find("Button_Back");
        item = (GameObject)Find("item");
        modelTexture = (UITexture)Find("Texture");
        parentGrid = (UIGrid)Find("gridtable");
        lblCrystal = (UILabel)Find("lblCrystalNum");

        lblShopCount = (UILabel)Find("LabelContribute");

        ((UILabel)Find("Label_Title")).text = LS.Str("gang_shop");

        // The model renders into a 512×512 texture. It is registered here and removed in Dispose.
        npcModel = WindowModelManager.GetInstance().AddModel<ReplaceWindowModel>(modelTexture, 512, 512, 2);
        npcModel.SetReplaceModelPath("Models/General/800004");
        WindowModelManager.GetInstance().StartRenderer(npcModel);

        UIEventListener.Get(closeBtn).onClick = this.ClosePanel;
    }    

    protected override void Dispose()
    {
        base.Dispose();
        WindowModelManager.GetInstance().RemoveModel(npcModel);
    }

    protected override void Show()
    {
        base.Show();

        AudioManager.Play(AudioEnum.Audio_Open_GangShop);
        GangController.Instance.CG_GET_SHOP();

        StartCoroutine(UpdateItems());
    }
    //购买成功处理
    public void SetBuyShopData(short goodId)
    {
        // Both balances are refreshed first, then only the first row whose id matches gets the
        // success tip.
        ChangeShopCount();

        for (int i = 0; i < items.Count; i++)
        {
            if (items[i].isThisItem(goodId))
            {
                items[i].ShowSuccessTip();
                break;
            }
        }
    }
    //刷新商店贡献
    public void ChangeShopCount()
    {
        // GangCoin is written into the contribution label and Crystal into the crystal label, both
        // read from the current gang info.
        lblShopCount.text = GlobalData.GangDataMng.GetGangInfo().GangCoin.ToString();
        lblCrystal.text = GlobalData.GangDataMng.GetGangInfo().Crystal.ToString();
    }

    IEnumerator UpdateItems()
    {
        // Waits one frame before the rows are built and refreshed.
        yield return null;
        InitItems();
        for (int i = 0; i < items.Count; i++)
        {
            items[i].RefreshIsOpen();
        }
    }

    private void InitItems()
    {
        // Rows are created only on the first Show. Later shows just rerun RefreshIsOpen on the
        // existing rows.
        if (items.Count > 0)
            return;
        Dictionary<int, object> dict = (Dictionary<int, object>)DATA.GetItemsByFilename("gang_shop");
        Dictionary<int, object>.Enumerator it = dict.GetEnumerator();
       
        // One row is cloned from the item template per gang_shop entry, in dictionary enumeration
        // order. The grid repositions afterwards.
        while (it.MoveNext())
        {
            Gang_shopData shopData = (Gang_shopData)it.Current.Value;

            GameObject go = NGUITools.AddChild(parentGrid.gameObject, item);
            go.SetActive(true);
            GangShopItem GangItem = NGUITools.AddMissingComponent<GangShopItem>(go);
            GangItem.OnSetItemData(shopData);
            items.Add(GangItem);
        }
        parentGrid.repositionNow = true;
    }

    void ClosePanel(GameObject go)
    {
        AudioManager.Stop(AudioEnum.Audio_Open_GangShop);
        Close();
    }
}
