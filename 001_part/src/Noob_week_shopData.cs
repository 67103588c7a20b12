/*
 * Holds a shop entry of int ids and limits plus a discount string, which this class keeps as read
 * without converting it to a number. Read and Write move the seven fields in one matching order.
 */
using System;
[System.Serializable]
public class Noob_week_shopData : DataBase 
{
    public int originConsumeId;
    public int outputId;
    public string discount;
    public int id;
    public int currentConsumeId;
    public int dayIndex;
    public int limitBuyCount;

    public override void Read(ReadData rd)
    {
        originConsumeId = rd.ReadInt();
        outputId = rd.ReadInt();
        discount = rd.ReadString();
        id = rd.ReadInt();
        currentConsumeId = rd.ReadInt();
        dayIndex = rd.ReadInt();
        limitBuyCount = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(originConsumeId);
        wd.Write(outputId);
        wd.Write(discount);
        wd.Write(id);
        wd.Write(currentConsumeId);
        wd.Write(dayIndex);
        wd.Write(limitBuyCount);
    }
}
