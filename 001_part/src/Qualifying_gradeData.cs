/*
 * Holds a record with an int id, icon and score, a description resolved lazily through
 * LSTransfer.Get, and a cards string kept unparsed. Read and Write share one field order.
 */
using System;
[System.Serializable]
public class Qualifying_gradeData : DataBase 
{
    ///<summary>
    ///段位id
    ///</summary>
    public int id;
    ///<summary>
    ///段位功能介绍
    ///</summary>
    public string __description;
    private string _description;
    ///<summary>
    ///段位图标
    ///</summary>
    public int icon_id;
    ///<summary>
    ///开启英雄所需的段位等级
    ///</summary>
    public int open_score;
    ///<summary>
    ///开启的丹青宝典
    ///</summary>
    public string cards;

    ///<summary>
    ///段位功能介绍
    ///</summary>
    public string description 
    {
        get 
        {
            // The lookup runs when _description is null, so it happens on the first get and again
            // whenever the previous lookup gave null. Write still saves the raw __description key.
            if (_description  == null) 
            {
                _description  = LSTransfer.Get(__description); 
            }
            return _description;
        }
        set 
        {
            _description  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        __description = rd.ReadString();
        icon_id = rd.ReadInt();
        open_score = rd.ReadInt();
        cards = rd.ReadString();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(__description);
        wd.Write(icon_id);
        wd.Write(open_score);
        wd.Write(cards);
    }
}
