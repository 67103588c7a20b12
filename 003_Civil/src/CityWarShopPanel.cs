/*
 * Displays a city's war shop. GetCityWarShop stores the city id and requests the goods list. The
 * reply reaches SetShopData through a Messenger event, and SetShopData rebuilds one item row per
 * goods entry from the template object. A later purchase reply goes to UpdateGoodsData, which
 * refreshes only the matching row and the crystal count. Both handlers are subscribed in
 * Initialize and removed in Dispose, and both return early while the panel is inactive. The two
 * dictionaries are keyed by goods id and filled in the same loop, so a row exists exactly when its
 * data does.
 */
using System.Collections.Generic;
using UnityEngine;

public class CityWarShopPanel : JallavanDialogBase
{
    private GameObject btnClose;
    private GameObject item;
    private UIGrid shopGrid;
    private UILabel lblCrystalNum;

    /// <summary>
    /// City id handed to every row; it is set before the request so that replies render against it.
    /// </summary>
    private int _cityId;

    private Dictionary<int, CityWarShopItem> listItem;

    private Dictionary<int, listCityGoods> cityGoodsList;

    protected override void Initialize()
    {
        base.Initialize();

        btnClose = Find("Button_Back") as GameObject;
        item = Find("item") as GameObject;
        shopGrid = Find("gridtable") as UIGrid;
        lblCrystalNum = Find("lblCrystalNum") as UILabel;

        (Find("Label_Title") as UILabel).text = LS.Str("ex_c_city_war_ui_desc_29");
        listItem = new Dictionary<int, CityWarShopItem>();
        cityGoodsList = new Dictionary<int, listCityGoods>();

        UIEventListener.Get(btnClose).onClick = Close;

        Messenger.AddListener<C3036_GC_CITY_GET_GOODS_LIST>(CityWarEvent.CITY_GET_GOODS_LIST.ToString(), SetShopData);
        Messenger.AddListener<C3036_GC_CITY_BUY_GOODS>(CityWarEvent.CITY_BUY_GOODS.ToString(), UpdateGoodsData);
    }

    protected override void Dispose()
    {
        base.Dispose();

        Messenger.RemoveListener<C3036_GC_CITY_GET_GOODS_LIST>(CityWarEvent.CITY_GET_GOODS_LIST.ToString(), SetShopData);
        Messenger.RemoveListener<C3036_GC_CITY_BUY_GOODS>(CityWarEvent.CITY_BUY_GOODS.ToString(), UpdateGoodsData);
    }

    public void GetCityWarShop(int cityId)
    {
        AudioManager.Play(AudioEnum.Audio_Popup_Window);

        _cityId = cityId;

        CitySystemDataModel.Instance.CG_CITY_GET_GOODS_LIST(cityId);
    }

    private void SetShopData(C3036_GC_CITY_GET_GOODS_LIST data)
    {
        // A reply that arrives after the panel is hidden is dropped, so the grid is not rebuilt
        // while it is not shown.
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        lblCrystalNum.text = data.myCrystal.ToString();

        // DestroyImmediate removes the child at once, so index 0 is always the next remaining
        // child. The count is read once before the loop, which makes one pass per original child.
        for (int i = 0, imax = shopGrid.transform.childCount; i < imax; i++)
        {
            DestroyImmediate(shopGrid.transform.GetChild(0).gameObject);
        }

        listItem.Clear();
        cityGoodsList.Clear();

        SetGoodsList(data.cityGoodsList);
    }

    private void SetGoodsList(listCityGoods[] data)
    {
        for (int i = 0, Max = data.Length; i < Max; i++)
        {
            GameObject go = NGUITools.AddChild(shopGrid.gameObject, item);
            go.SetActive(true);

            CityWarShopItem script = SingletonMono<ScriptManager>.Instance.WrapperScriptBehaviour<CityWarShopItem>(go);
            script.Initialize();
            script.OnSetItemData(data[i], _cityId);

            // Goods ids must be unique within a reply, because Dictionary.Add throws on a repeated
            // key.
            listItem.Add(data[i].id, script);
            cityGoodsList.Add(data[i].id, data[i]);
        }

        shopGrid.Reposition();
    }

    private void UpdateGoodsData(C3036_GC_CITY_BUY_GOODS data)
    {
        if (!gameObject.activeInHierarchy)
        {
            return;
        }

        lblCrystalNum.text = data.myCrystal.ToString();

        // The crystal label is updated even for goods not in the current list; the row refresh is
        // skipped for them.
        if (!listItem.ContainsKey(data.id))
        {
            return;
        }

        listCityGoods goods = cityGoodsList[data.id];
        goods.id = data.id;
        goods.goodsCount = data.goodsCount;
        goods.cdEndTime = data.cdEndTime;

        //赋值
        CityWarShopItem item = listItem[data.id];

        item.OnSetItemData(cityGoodsList[data.id], _cityId);
    }

}
