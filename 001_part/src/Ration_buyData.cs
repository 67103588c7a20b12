/*
 * Holds a record of four ints read from and written to the stream in one order, count first and id
 * last.
 */
using System;
[System.Serializable]
public class Ration_buyData : DataBase 
{
    public int count;
    public int diamond;
    public int ration;
    public int id;

    public override void Read(ReadData rd)
    {
        count = rd.ReadInt();
        diamond = rd.ReadInt();
        ration = rd.ReadInt();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(count);
        wd.Write(diamond);
        wd.Write(ration);
        wd.Write(id);
    }
}
