/*
 * Holds a record of four int fields, which Read fills from the stream and Write emits in the same
 * order without checking any value.
 */
using System;
[System.Serializable]
public class Pub_wineData : DataBase 
{
    public int wineItemId;
    public int diamond;
    ///<summary>
    ///美酒的数量
    ///</summary>
    public int wineCount;
    public int id;

    public override void Read(ReadData rd)
    {
        wineItemId = rd.ReadInt();
        diamond = rd.ReadInt();
        wineCount = rd.ReadInt();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(wineItemId);
        wd.Write(diamond);
        wd.Write(wineCount);
        wd.Write(id);
    }
}
