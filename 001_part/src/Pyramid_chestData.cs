/*
 * Holds a record of four int fields, read from and written to the stream in one matching order.
 * The class itself does no lookup or validation of level, index or output_id.
 */
using System;
[System.Serializable]
public class Pyramid_chestData : DataBase 
{
    ///<summary>
    ///第几层宝箱
    ///</summary>
    public int level;
    ///<summary>
    ///第几关宝箱
    ///</summary>
    public int index;
    ///<summary>
    ///产出
    ///</summary>
    public int output_id;
    ///<summary>
    ///id
    ///</summary>
    public int id;

    public override void Read(ReadData rd)
    {
        level = rd.ReadInt();
        index = rd.ReadInt();
        output_id = rd.ReadInt();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(level);
        wd.Write(index);
        wd.Write(output_id);
        wd.Write(id);
    }
}
