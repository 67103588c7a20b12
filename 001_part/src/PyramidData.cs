/*
 * Holds a record of seven int fields, filled by Read and emitted by Write in one fixed order that
 * both methods must keep.
 */
using System;
[System.Serializable]
public class PyramidData : DataBase 
{
    ///<summary>
    ///需要体力
    ///</summary>
    public int rations;
    ///<summary>
    ///关卡数
    ///</summary>
    public int index;
    ///<summary>
    ///下一层入口
    ///</summary>
    public int next_dun;
    ///<summary>
    ///闯塔产出
    ///</summary>
    public int output_id;
    ///<summary>
    ///id
    ///</summary>
    public int id;
    public int level;
    ///<summary>
    ///战斗次数
    ///</summary>
    public int battles;

    public override void Read(ReadData rd)
    {
        rations = rd.ReadInt();
        index = rd.ReadInt();
        // next_dun is stored as a plain int; this class does not look up or check the record it
        // may point to.
        next_dun = rd.ReadInt();
        output_id = rd.ReadInt();
        id = rd.ReadInt();
        level = rd.ReadInt();
        battles = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(rations);
        wd.Write(index);
        wd.Write(next_dun);
        wd.Write(output_id);
        wd.Write(id);
        wd.Write(level);
        wd.Write(battles);
    }
}
