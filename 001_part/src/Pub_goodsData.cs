/*
 * Holds a record of five int fields. Read and Write use the same order, so a record written out
 * reads back into the same fields. No value is checked or clamped here.
 */
using System;
[System.Serializable]
public class Pub_goodsData : DataBase 
{
    ///<summary>
    ///id
    ///</summary>
    public int id;
    public int limitVipLevel;
    ///<summary>
    ///召唤券产出
    ///</summary>
    public int outputId;
    public int cupCount;
    public int cardId;

    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        limitVipLevel = rd.ReadInt();
        outputId = rd.ReadInt();
        cupCount = rd.ReadInt();
        cardId = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(limitVipLevel);
        wd.Write(outputId);
        wd.Write(cupCount);
        wd.Write(cardId);
    }
}
