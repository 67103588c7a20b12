/*
 * Data for one VIP level. ParseData2 reads the description lines and reward output id from
 * "vip_goods" and the required diamonds from "vip_level". UpgradeVipPay and GetNewOutPut read
 * global managers, so those must exist when they are called.
 */
using System.Collections.Generic;
using System.Linq;
using Civil.Data.Vip;
/// <summary>
/// vip基本数据
/// </summary>
public class VipVO
{
    public VipVO()
    {
        Level = 1;
        Description = new List<string>();
    }

    /// <summary>
    /// 等级
    /// </summary>
    public int Level { get; private set; }
    /// <summary>
    /// 达到这个等级的充值钻石数
    /// </summary>
    public int ReachPay { get; private set; }
    /// <summary>
    /// 距离下一级还需要钻石数(如果为15级将返回一个很大的数)
    /// </summary>
    public int UpgradeVipPay
    {
        get
        {
            // Level 15 is treated as the top and returns int.MaxValue. Otherwise Vips[Level] is
            // the next level's entry, because index = level - 1. For example, a next ReachPay of
            // 500 with 320 recharged gives 180; the result goes negative once recharge passes it.
            if (Level == 15)
                return int.MaxValue;
            VipManager pm = GlobalData.VipMng;
            VipVO vo = pm.Vips[Level];
            int reachPay = vo.ReachPay;
            return reachPay - GlobalData.ShopData.RechargeDiamond;
        }
    }

    /// <summary>
    /// 描述
    /// </summary>
    public List<string> Description;
    /// <summary>
    /// 奖励
    /// </summary>
    public string OutPutId;

    public void ParseData2(int level)
    {
        Vip_goodsData vipGoodsData = (Vip_goodsData)DATA.GetItemInFileById("vip_goods", level);
        // Level comes from the config row id, not from the argument.
        Level = vipGoodsData.id;
        string str = vipGoodsData.info;
        // The info text is split on '_' into separate description lines.
        Description = str.Split('_').ToList();
        Vip_levelData vipLevelData = (Vip_levelData)DATA.GetItemInFileById("vip_level", level);
        ReachPay = vipLevelData.diamond;
        string strId = vipGoodsData.outputId.ToString();
        // An outputId containing '/' lists one id per country, and country n takes entry n - 1.
        // For example, "101/102/103" with country 2 gives "102".
        if (strId.Contains("/"))
        {
            var ids = strId.Split('/');
            var index = GlobalData.PlayerVo.country;
            OutPutId = ids[(int)index - 1];
        }
        else
        {
            OutPutId = strId;
        }
    }

    /// <summary>
    /// 得到奖励
    /// </summary>
    /// <returns></returns>
    public List<OutputDataBaseVO> GetNewOutPut()
    {
        return GlobalData.OutputDataMng.GetNewOutPut(OutPutId).NewOwnLists;
    }
}
