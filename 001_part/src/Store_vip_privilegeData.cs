/*
 * Holds a record of four int fields, read from and written to the stream in one matching order
 * with id last; no value is checked or clamped here.
 */
using System;
[System.Serializable]
public class Store_vip_privilegeData : DataBase 
{
    ///<summary>
    ///商店类型
    ///</summary>
    public int store_type;
    ///<summary>
    ///每日免费刷新次数
    ///</summary>
    public int free_refresh;
    ///<summary>
    ///vip等级
    ///</summary>
    public int vip_level;
    public int id;

    public override void Read(ReadData rd)
    {
        store_type = rd.ReadInt();
        free_refresh = rd.ReadInt();
        vip_level = rd.ReadInt();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(store_type);
        wd.Write(free_refresh);
        wd.Write(vip_level);
        wd.Write(id);
    }
}
