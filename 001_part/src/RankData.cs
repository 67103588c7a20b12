/*
 * Holds a rank record of int ranges and ids plus two texts, description and info. Each text is
 * kept as a raw key and resolved through LSTransfer.Get when its property is first read. Read and
 * Write handle nine fields in one shared order.
 */
using System;
[System.Serializable]
public class RankData : DataBase 
{
    /// <summary>
    /// __description has no summary, unlike __info, but is handled the same way: it is read as a
    /// key and resolved by the description property.
    /// </summary>
    public string __description;
    private string _description;
    ///<summary>
    ///小段位最低值
    ///</summary>
    public int min_rank;
    ///<summary>
    ///特效id
    ///</summary>
    public int star;
    ///<summary>
    ///小段位最高值
    ///</summary>
    public int max_rank;
    ///<summary>
    ///描述
    ///</summary>
    public string __info;
    private string _info;
    public int distance_id;
    ///<summary>
    ///小段位数
    ///</summary>
    public int basis;
    ///<summary>
    ///大段位icon
    ///</summary>
    public int icon_id;
    public int id;

    public string description 
    {
        get 
        {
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

    ///<summary>
    ///描述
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
        __description = rd.ReadString();
        // min_rank and max_rank are read as separate ints with star between them; nothing here
        // checks that min_rank is not above max_rank.
        min_rank = rd.ReadInt();
        star = rd.ReadInt();
        max_rank = rd.ReadInt();
        __info = rd.ReadString();
        distance_id = rd.ReadInt();
        basis = rd.ReadInt();
        icon_id = rd.ReadInt();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(__description);
        wd.Write(min_rank);
        wd.Write(star);
        wd.Write(max_rank);
        wd.Write(__info);
        wd.Write(distance_id);
        wd.Write(basis);
        wd.Write(icon_id);
        wd.Write(id);
    }
}
