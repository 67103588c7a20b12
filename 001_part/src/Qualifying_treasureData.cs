using System;
/// <summary>
/// treasure_type is 1 for material, 2 for item and 3 for fragment.
/// </summary>
[System.Serializable]
public class Qualifying_treasureData : DataBase 
{
    ///<summary>
    ///宝库id
    ///</summary>
    public int id;
    ///<summary>
    ///奖励类型（1材料 2道具 3碎片）
    ///</summary>
    public int treasure_type;
    ///<summary>
    ///奖励物品
    ///</summary>
    public int treasure_id;
    ///<summary>
    ///胜场数
    ///</summary>
    public int wins;
    ///<summary>
    ///大号段位
    ///</summary>
    public int big_rank_id;

    /// <summary>
    /// Five ints read in stored order; Write mirrors it.
    /// </summary>
    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        treasure_type = rd.ReadInt();
        treasure_id = rd.ReadInt();
        wins = rd.ReadInt();
        big_rank_id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(treasure_type);
        wd.Write(treasure_id);
        wd.Write(wins);
        wd.Write(big_rank_id);
    }
}
