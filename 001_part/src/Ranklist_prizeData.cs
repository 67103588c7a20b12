/*
 * Holds a prize record with an int output id, two unparsed strings (scope and prize_list), and an
 * info text resolved lazily through LSTransfer.Get. Read and Write move six fields in one order.
 */
using System;
[System.Serializable]
public class Ranklist_prizeData : DataBase 
{
    ///<summary>
    ///id
    ///</summary>
    public int id;
    ///<summary>
    ///奖励
    ///</summary>
    public int output_id;
    ///<summary>
    ///排名（平台分配）
    ///</summary>
    public string scope;
    ///<summary>
    ///描述（平台分配）
    ///</summary>
    public string __info;
    private string _info;
    public int type;
    ///<summary>
    ///奖励道具
    ///</summary>
    public string prize_list;

    ///<summary>
    ///描述（平台分配）
    ///</summary>
    public string info 
    {
        get 
        {
            // Because the result is cached in _info, the lookup runs once per instance unless it
            // returns null or the setter puts null back.
            if (_info  == null) 
            {
                _info  = LSTransfer.Get(__info); 
            }
            return _info;
        }
        set 
        {
            _info  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        output_id = rd.ReadInt();
        scope = rd.ReadString();
        __info = rd.ReadString();
        type = rd.ReadInt();
        prize_list = rd.ReadString();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(output_id);
        wd.Write(scope);
        wd.Write(__info);
        wd.Write(type);
        wd.Write(prize_list);
    }
}
