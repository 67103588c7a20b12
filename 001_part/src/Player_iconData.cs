using System;
/// <summary>
/// state is 0 to show and 1 to hide; type is 1 for soldier and 2 for portrait.
/// </summary>
[System.Serializable]
public class Player_iconData : DataBase 
{
    ///<summary>
    ///id
    ///</summary>
    public int id;
    ///<summary>
    ///自定义icon
    ///</summary>
    public int data;
    ///<summary>
    ///士兵icon
    ///</summary>
    public int icon_id;
    ///<summary>
    ///0显示   1隐藏
    ///</summary>
    public int state;
    ///<summary>
    ///1士兵   2头像
    ///</summary>
    public int type;

    /// <summary>
    /// Five ints in fixed order, mirrored in Write.
    /// </summary>
    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        data = rd.ReadInt();
        icon_id = rd.ReadInt();
        state = rd.ReadInt();
        type = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(data);
        wd.Write(icon_id);
        wd.Write(state);
        wd.Write(type);
    }
}
