/*
 * Holds one row of five int fields. Read and Write treat them in the order id, max_rations,
 * buy_times, vip, recover_ration_time, and apply no unit conversion or bounds.
 */
using System;
[System.Serializable]
public class RationData : DataBase 
{
    ///<summary>
    ///体力等级
    ///</summary>
    public int id;
    ///<summary>
    ///体力等级所对应的体力上限
    ///</summary>
    public int max_rations;
    ///<summary>
    ///体力购买最大次数
    ///</summary>
    public int buy_times;
    ///<summary>
    ///解锁vip等级
    ///</summary>
    public int vip;
    ///<summary>
    ///回复1点体力的时间
    ///</summary>
    public int recover_ration_time;

    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        max_rations = rd.ReadInt();
        buy_times = rd.ReadInt();
        vip = rd.ReadInt();
        // The time value is stored as read; its unit is not fixed by this class.
        recover_ration_time = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(max_rations);
        wd.Write(buy_times);
        wd.Write(vip);
        wd.Write(recover_ration_time);
    }
}
