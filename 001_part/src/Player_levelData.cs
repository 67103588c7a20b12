/*
 * Holds a level record of three ints, read from the stream and written back in the order id, exp,
 * max_strengthen_level.
 */
using System;
[System.Serializable]
public class Player_levelData : DataBase 
{
    public int id;
    public int exp;
    ///<summary>
    ///开启强化等级
    ///</summary>
    public int max_strengthen_level;

    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        exp = rd.ReadInt();
        max_strengthen_level = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(exp);
        wd.Write(max_strengthen_level);
    }
}
