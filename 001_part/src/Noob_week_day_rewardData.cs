/*
 * Holds a record of three ints, read from and written to the data stream in one matching order.
 */
using System;
[System.Serializable]
public class Noob_week_day_rewardData : DataBase 
{
    public int outputId;
    public int dayIndex;
    public int id;

    public override void Read(ReadData rd)
    {
        outputId = rd.ReadInt();
        dayIndex = rd.ReadInt();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(outputId);
        wd.Write(dayIndex);
        wd.Write(id);
    }
}
