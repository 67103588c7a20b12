/*
 * Holds one VipVO per VIP level, where Vips[i] is level i + 1, loaded from config for levels 1
 * through GameUtils.VipLevelUpperLimit. It also holds the current level and the list of levels
 * whose rewards can still be claimed. Server messages drive it: UpdateVip appends the levels just
 * reached, SetCanGetRewardVips replaces the list, and CancelCanGetReward removes one entry.
 * Dispose resets the state and then reloads the level table, so Vips is full again afterwards.
 */
using System.Collections.Generic;
namespace Civil.Data.Vip
{
    /// <summary>
    /// Vip数据管理
    /// </summary>
    public class VipManager : IDispose
    {
        public List<VipVO> Vips;
        /// <summary>
        /// 可以领取奖励的充值
        /// </summary>
        public List<VipVO> CanGetRewardVips;


        public int CurrentVipLevel;
        public VipManager()
        {

        }

  
        /// <summary>
        /// 初始化
        /// </summary>
        public override void Initialize()
        {
            Vips = new List<VipVO>();
            CanGetRewardVips = new List<VipVO>();
            CurrentVipLevel = 0;
       
            loadXML();

        }

        public void InitVip(int level)
        {
            CurrentVipLevel = level;
        }
        /// <summary>
        /// 升级更新
        /// </summary>
        public void UpdateVip(C2024_GC_VIP_UPGRADE_PUSH data)
        {
            // Appends every level passed by the upgrade. For example, going from level 3 to level
            // 5 adds Vips[3] and Vips[4], which are levels 4 and 5.
            for (int i = CurrentVipLevel; i < data.vipLevel; i++)
            {
                CanGetRewardVips.Add(Vips[i]);
            }

            CurrentVipLevel = data.vipLevel;
            GlobalData.ShopData.RechargeDiamond = data.vipDiamond;
        }

        public void SetCanGetRewardVips(C2024_GC_VIP_GOODS_LIST data)
        {
            CanGetRewardVips.Clear();

            for (int i = 0; i < data.vipGoodsList.Length; i++)
            {
                int level = data.vipGoodsList[i].vipLevel;//奖励等级
                // Levels sent by the server start at 1, so level - 1 is the index. A level of 0 or
                // above the limit throws ArgumentOutOfRangeException.
                CanGetRewardVips.Add(Vips[level-1]);
            }
        }

        public void CancelCanGetReward(int level)
        {
            if (CanGetRewardVips.Contains(Vips[level - 1]))
            {
                CanGetRewardVips.Remove(Vips[level - 1]);
            }
        }

        /// <summary>
        /// 加载XML
        /// </summary>
        private void loadXML()
        {

            for (int i = 0; i < GameUtils.VipLevelUpperLimit; i++)
            {
                VipVO vipVO = new VipVO();
                // The argument is i + 1, so index i holds level i + 1.
                vipVO.ParseData2(i + 1);
                Vips.Add(vipVO);
            }

        }
        /// <summary>
        /// 清理缓存
        /// </summary>
        /// <param name="gc"></param>
        public override void Dispose(bool gc = false)
        {
            Vips.Clear();
            CanGetRewardVips.Clear();
            CurrentVipLevel = 0;

            loadXML();
        }



    }


}
