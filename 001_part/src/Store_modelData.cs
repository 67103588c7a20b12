/*
 * Holds a store record with int counts and a level, two unparsed strings (refreshConsumeIds and
 * refreshTime), and two texts, title and info, that are resolved through LSTransfer.Get when first
 * read. Read and Write handle eight fields in one shared order.
 */
using System;
[System.Serializable]
public class Store_modelData : DataBase 
{
    ///<summary>
    ///商品个数
    ///</summary>
    public int goodsCount;
    ///<summary>
    ///刷新次数限制
    ///</summary>
    public int refreshLimitCount;
    ///<summary>
    ///商店类型名称
    ///</summary>
    public string __title;
    private string _title;
    /// <summary>
    /// refreshConsumeIds is kept as one string; this class does not split it into separate ids.
    /// </summary>
    public string refreshConsumeIds;
    ///<summary>
    ///id
    ///</summary>
    public int id;
    ///<summary>
    ///自动刷新时间
    ///</summary>
    public string refreshTime;
    ///<summary>
    ///限制开启等级
    ///</summary>
    public int level;
    ///<summary>
    ///商店说明
    ///</summary>
    public string __info;
    private string _info;

    ///<summary>
    ///商店类型名称
    ///</summary>
    public string title 
    {
        get 
        {
            // The title and info properties each cache their own lookup, so the first get of each
            // calls LSTransfer.Get once with its own key.
            if (_title  == null) 
            {
                _title  = LSTransfer.Get(__title); 
            }
            return _title;
        }
        set 
        {
            _title  = value;
        }
    }

    ///<summary>
    ///商店说明
    ///</summary>
    public string info 
    {
        get 
        {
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
        goodsCount = rd.ReadInt();
        refreshLimitCount = rd.ReadInt();
        __title = rd.ReadString();
        refreshConsumeIds = rd.ReadString();
        id = rd.ReadInt();
        // refreshTime is read as a string, not a number, and is written back unchanged.
        refreshTime = rd.ReadString();
        level = rd.ReadInt();
        __info = rd.ReadString();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(goodsCount);
        wd.Write(refreshLimitCount);
        wd.Write(__title);
        wd.Write(refreshConsumeIds);
        wd.Write(id);
        wd.Write(refreshTime);
        wd.Write(level);
        wd.Write(__info);
    }
}
