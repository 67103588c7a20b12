/*
 * Works out how many more purchases the next VIP level would allow, for each VIP-limited purchase
 * type. Initialize fills four static maps from config tables, each mapping VIP level to allowed
 * times. Only levels at or above VipMng.CurrentVipLevel are kept, so the VIP level must be set
 * before Initialize runs. GetMoreBuyNumAndVipLevel picks the map for the given type, and
 * GetUpperVip scans it upward for the first level with a higher limit.
 */
using System.Collections.Generic;

/// <summary>
/// Result of the scan: the VIP level that raises the limit and how much it adds. When no higher
/// level raises it, this holds the current level and that level's own count.
/// </summary>
public class UpperVip
{
    public int upperLevel;

    public int extraNum;
}
/// <summary>
/// 用于限制vip可购买的次数
/// </summary>
public class VipBuyData : IDispose {
	public VipBuyData() { }

    /// <summary>
    /// The maps are static, so they are shared by all instances; each Initialize clears and refills
    /// them.
    /// </summary>
    public static Dictionary<int, int> goldVipDic = new Dictionary<int, int>();
    public static Dictionary<int, int> rationDic = new Dictionary<int, int>();
    public static Dictionary<int, int> bigSailVipDic = new Dictionary<int, int>();
    public static Dictionary<int, int> warGodDungeonVipDic = new Dictionary<int, int>();

    public override void Initialize()
    {
       InitGoldDicData();
       InitRationDicData();
       InitBigSailDicData();
       InitWarGodDungeonDicData();
    }

    /// <summary>
    /// A type without a case returns level 0 and 0 extra.
    /// </summary>
    public static UpperVip GetMoreBuyNumAndVipLevel(VipBuyType vipBuyType)
    {
        UpperVip vip = new UpperVip();
        switch (vipBuyType)
        {
            case VipBuyType.Gold:
                vip = GetUpperVip(GlobalData.VipMng.CurrentVipLevel, goldVipDic);
                break;
            case VipBuyType.Ration:
                vip = GetUpperVip(GlobalData.VipMng.CurrentVipLevel, rationDic);
                break;
            case VipBuyType.BigSail:
                vip = GetUpperVip(GlobalData.VipMng.CurrentVipLevel, bigSailVipDic);
                break;
            case VipBuyType.WarGodDungeon:
                vip = GetUpperVip(GlobalData.VipMng.CurrentVipLevel, warGodDungeonVipDic);
                break;
            default:
                vip.upperLevel = 0;
                vip.extraNum = 0;
                break;
        }
        return vip;
    }

    /// <summary>
    /// Example with map {3:5, 4:5, 5:8} and curLv 3: the scan finds 8 &gt; 5 at level 5, giving
    /// upperLevel 5 and extraNum 3. With no larger value, extraNum stays the current count, not a
    /// difference. Every level from curLv through the limit must be in the map, otherwise a
    /// KeyNotFoundException is thrown.
    /// </summary>
    private static UpperVip GetUpperVip(int curLv, Dictionary<int, int> dic)
    {
        UpperVip vip = new UpperVip();
        vip.upperLevel = curLv;
        vip.extraNum = dic[curLv];

        // At the top VIP level no scan is done, and the level's own count is returned.
        if (curLv == GameUtils.VipLevelUpperLimit)
            return vip;

        int current = dic[curLv];
        for (int i = curLv; i <= GameUtils.VipLevelUpperLimit ; i++)
        {
            int value = dic[i];
            if (value > current)
            {
                vip.upperLevel = i;
                vip.extraNum = value - current;
                break;
            }
        }

        return vip;
    }

    private void InitGoldDicData()
    {
        goldVipDic.Clear();
        Dictionary<int, object> dataMgr = (Dictionary<int, object>)DATA.GetItemsByFilename("goldentouch_level");
        Dictionary<int, object>.Enumerator it = dataMgr.GetEnumerator();
        while (it.MoveNext())
        {
            Goldentouch_levelData data = (Goldentouch_levelData)it.
                Current.Value;
            // The filter uses the VIP level as it stands when Initialize runs. A repeated vip
            // value in the table makes Add throw.
            if (data.vip >= GlobalData.VipMng.CurrentVipLevel)
                goldVipDic.Add(data.vip, data.times);
        }
    }

    private void InitRationDicData()
    {
        rationDic.Clear();
        Dictionary<int, object> dataMgr = (Dictionary<int, object>)DATA.GetItemsByFilename("ration");
        Dictionary<int, object>.Enumerator it = dataMgr.GetEnumerator();
        while (it.MoveNext())
        {
            RationData data = (RationData)it.Current.Value;
            if (data.vip >= GlobalData.VipMng.CurrentVipLevel)
                rationDic.Add(data.vip, data.buy_times);
        }
    }

    private void InitBigSailDicData()
    {
        bigSailVipDic.Clear();
        Dictionary<int, object> dataMgr = (Dictionary<int, object>)DATA.GetItemsByFilename("channel_vip_buy_times");
        Dictionary<int, object>.Enumerator it = dataMgr.GetEnumerator();
        while (it.MoveNext())
        {
            Channel_vip_buy_timesData data = (Channel_vip_buy_timesData)it.Current.Value;
            // This table and the war god table use the row id as the VIP level; the gold and
            // ration tables use the vip column.
            if (data.id >= GlobalData.VipMng.CurrentVipLevel)
                bigSailVipDic.Add(data.id, data.times);
        }
    }

    private void InitWarGodDungeonDicData()
    {
        warGodDungeonVipDic.Clear();
        Dictionary<int, object> dataMgr = (Dictionary<int, object>)DATA.GetItemsByFilename("war_god_buy_dun_count_limit");
        Dictionary<int, object>.Enumerator it = dataMgr.GetEnumerator();
        while (it.MoveNext())
        {
            War_god_buy_dun_count_limitData data = (War_god_buy_dun_count_limitData)it.Current.Value;
            if (data.id >= GlobalData.VipMng.CurrentVipLevel)
                warGodDungeonVipDic.Add(data.id, data.count);
        }
    }
}
