/*
 * Holds one daily online reward entry: its id, claim state (0, 1 or 2, as sorted by
 * OnLineRewardManage), title and items.
 */
using UnityEngine;
using System.Collections.Generic;
public class OnLineRewardVo
{
    public string title;
    //奖励ID
    public int RwardId { get; set; }
    //奖励状态
    public byte State { get; set; }
    //物品列表
    public List<ItemVo> listReward { get; set; }  
}
