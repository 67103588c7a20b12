/*
 * Holds VIP shop data. Two config tables are loaded once from "vip_shop" and "vip_shop_refresh".
 * The current shop slots and their purchase state come from the server info message.
 * SetVipShopInfo replaces the slots and counters, and SetVipShopBuy sets state 1 on one slot.
 * Initialize always makes an empty slot dictionary but loads the config tables only on the first
 * call.
 */
using System.Collections.Generic;




public class VipShopManager : IDispose
{
    public VipShopManager()
    {

    }

    /// <summary>
    /// 购买过没
    /// </summary>
    public byte IsBuy { get; set; }

    /// <summary>
    /// 刷新的次数
    /// </summary>
    public byte refreshTime { get; set; }
    /// <summary>
    /// 永久商品
    /// </summary>
    public byte resident { get; set; }

    /// <summary>
    /// 剩余刷新次数
    /// </summary>
    public int leftRefreshTime { get; set; }

    /// <summary>
    /// Config gift rows keyed by gift Id.
    /// </summary>
    private Dictionary<int, VipShop> vipShopDictionary;
    public Dictionary<int, VipShop> VipShopDic { get { return vipShopDictionary; } }

    /// <summary>
    /// Refresh cost rows keyed by their times value, not by row id, so a lookup is by refresh
    /// count. Repeated times values make Add throw.
    /// </summary>
    private Dictionary<int, VipShopRefersh> vipShopRefershDictionary;

    public Dictionary<int, VipShopRefersh> VipShopRefershDic { get { return vipShopRefershDictionary; } }

    /// <summary>
    /// Current shop slots keyed by the slot index the server sends.
    /// </summary>
    private Dictionary<int, VipShopItem> vipShopItemDicyionary;
    public Dictionary<int, VipShopItem> VipShopItemDic { get { return vipShopItemDicyionary; } }

    public override void Initialize()
    {
        // Emptied on every Initialize, even when the config tables are already loaded.
        vipShopItemDicyionary = new Dictionary<int, VipShopItem>();
        // The config tables are already built, so loading them again is skipped.
        if (vipShopDictionary != null)
            return;

        vipShopDictionary = new Dictionary<int, VipShop>();
        vipShopRefershDictionary = new Dictionary<int, VipShopRefersh>();
        InitData();


    }

    private void InitData()
    {
        Dictionary<int, object> datas = (Dictionary<int, object>)DATA.GetItemsByFilename("vip_shop");
        var it = datas.GetEnumerator();
        while (it.MoveNext())
        {
            Vip_shopData tmpData = (Vip_shopData)it.Current.Value;
            VipShop tmpOp = new VipShop();
            tmpOp.ParseXML(tmpData);
            vipShopDictionary.Add(tmpOp.Id, tmpOp);
        }


        // vip_shop_refresh
        Dictionary<int, object> datas2 = (Dictionary<int, object>)DATA.GetItemsByFilename("vip_shop_refresh");
        var it2 = datas2.GetEnumerator();
        while (it2.MoveNext())
        {
            Vip_shop_refreshData tmpData = (Vip_shop_refreshData)it2.Current.Value;
            VipShopRefersh tmpOp = new VipShopRefersh();
            tmpOp.ParseXML(tmpData);
            vipShopRefershDictionary.Add(tmpOp.times, tmpOp);
        }

    }


    /// <summary>
    /// 返回vip商店信息
    /// </summary>
    /// <param name="value"></param>
    public void SetVipShopInfo(C2063_GC_VIP_SHOP_INFO value)
    {
        // Cleared first, so slots missing from the new message are dropped. A repeated index
        // within one message makes Add throw.
        vipShopItemDicyionary.Clear();
        IsBuy = value.buy;
        refreshTime = value.refreshTime;
        resident = value.resident;
        leftRefreshTime = value.leftRefreshCount;

        int length = value.shopList.Length;
        for (int i = 0; i < length; i++)
        {
            listShop data = value.shopList[i];
            vipShopItemDicyionary.Add(data.index, ParseData(data));
        }
    }

    private VipShopItem ParseData(listShop obj)
    {
        // Only index, model id and state are copied from the server entry.
        VipShopItem vip = new VipShopItem() { index = obj.index,ItemId = obj.vipShopModelId, state = obj.state };
        return vip;
    }

    public void SetVipShopBuy(C2063_GC_VIP_SHOP_BUY value)
    {
        int index = value.index;
        // A buy for a slot index that is not stored is ignored.
        if (!vipShopItemDicyionary.ContainsKey(index))
            return;

        VipShopItem vip = vipShopItemDicyionary[index];
        // The server sets other state values; this message sets state 1 on the slot.
        vip.state = 1;
    }
}



/// <summary>
/// One shop slot as sent by the server; ItemId holds vipShopModelId.
/// </summary>
public class VipShopItem
{
    public VipShopItem() { }
    /// <summary>
    /// 商品序号
    /// </summary>
    public int ItemId { get; set; }

    /// <summary>
    /// 商品状态
    /// </summary>
    public byte state { get; set; }
    /// <summary>
    /// 序号
    /// </summary>
    public int index { get; set; }
}

/// <summary>
/// One row of the "vip_shop" config.
/// </summary>
public class VipShop
{
    public VipShop() { }

    /// <summary>
    /// vip礼包id
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// 商品消费所掉落的output的id
    /// </summary>
    public int output_id { get; set; }
    /// <summary>
    /// 商品需要消耗的output的id
    /// </summary>
    public int consume_id { get; set; }


    public void ParseXML(Vip_shopData data)
    {
        Id = data.id;
        output_id = data.output_id;
        consume_id = data.consume_id;
    }
}

/// <summary>
/// One row of the "vip_shop_refresh" config.
/// </summary>
public class VipShopRefersh
{
    public VipShopRefersh() { }

    /// <summary>
    /// 每日刷新次数表 
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// 刷新次数
    /// </summary>
    public int times { get; set; }
    /// <summary>
    /// 需要的钻石数
    /// </summary>
    public int consume_id { get; set; }


    public void ParseXML(Vip_shop_refreshData data)
    {
        Id = data.id;
        times = data.times;
        consume_id = data.consume_id;
    }
}
