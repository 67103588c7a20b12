using System;
/// <summary>
/// maxRank and minRank bound the rank range of one season tier.
/// </summary>
[System.Serializable]
public class Qualifying_seasonData : DataBase 
{
    ///<summary>
    ///赛季id
    ///</summary>
    public int id;
    ///<summary>
    ///赛季等级层级
    ///</summary>
    public int bigRankId;
    ///<summary>
    ///奖励产出id
    ///</summary>
    public int outputId;
    ///<summary>
    ///等级段中的最高排名
    ///</summary>
    public int maxRank;
    ///<summary>
    ///等级M段中的最低排名
    ///</summary>
    public int minRank;
    ///<summary>
    ///赛季等级图标id
    ///</summary>
    public int icon;

    /// <summary>
    /// Six ints in fixed order, mirrored in Write.
    /// </summary>
    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        bigRankId = rd.ReadInt();
        outputId = rd.ReadInt();
        maxRank = rd.ReadInt();
        minRank = rd.ReadInt();
        icon = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(bigRankId);
        wd.Write(outputId);
        wd.Write(maxRank);
        wd.Write(minRank);
        wd.Write(icon);
    }
}
