/*
 * Holds one relic record mixing ints, unparsed strings such as xyId, bubbleIcon, bubbleScale and
 * proportion, and two texts, title and info, that are resolved through LSTransfer.Get on first
 * access. Read and Write handle twelve fields in one shared order, saving raw keys rather than
 * resolved text.
 */
using System;
[System.Serializable]
public class RelicData : DataBase 
{
    ///<summary>
    ///xy轴偏移值
    ///</summary>
    public string xyId;
    ///<summary>
    ///图标id
    ///</summary>
    public int iconId;
    ///<summary>
    ///名字
    ///</summary>
    public string __title;
    private string _title;
    ///<summary>
    ///id
    ///</summary>
    public int id;
    ///<summary>
    ///功率
    ///</summary>
    public int level;
    ///<summary>
    ///那个城市得城市群
    ///</summary>
    public int cityGroupId;
    ///<summary>
    ///后置人物id（详情）
    ///</summary>
    public int roleId;
    ///<summary>
    ///头像id
    ///</summary>
    public string bubbleIcon;
    ///<summary>
    ///分类说明
    ///</summary>
    public string __info;
    private string _info;
    ///<summary>
    ///头像缩放值
    ///</summary>
    public string bubbleScale;
    ///<summary>
    ///人物比例
    ///</summary>
    public string proportion;
    ///<summary>
    ///后置人物头像
    ///</summary>
    public int missionId;

    ///<summary>
    ///名字
    ///</summary>
    public string title 
    {
        get 
        {
            // The title lookup runs while _title is null: a first get on a fresh record calls
            // LSTransfer.Get(__title) once, and later gets return the cached value.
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
    ///分类说明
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
            // Setting info to null clears the cache, so the next get resolves __info again; any
            // other value simply replaces what the getter returns.
            _info  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        xyId = rd.ReadString();
        iconId = rd.ReadInt();
        __title = rd.ReadString();
        id = rd.ReadInt();
        level = rd.ReadInt();
        cityGroupId = rd.ReadInt();
        roleId = rd.ReadInt();
        bubbleIcon = rd.ReadString();
        __info = rd.ReadString();
        // bubbleScale and proportion are stored as strings, so any numeric use needs parsing
        // outside this class.
        bubbleScale = rd.ReadString();
        proportion = rd.ReadString();
        missionId = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(xyId);
        wd.Write(iconId);
        wd.Write(__title);
        wd.Write(id);
        wd.Write(level);
        wd.Write(cityGroupId);
        wd.Write(roleId);
        wd.Write(bubbleIcon);
        wd.Write(__info);
        wd.Write(bubbleScale);
        wd.Write(proportion);
        wd.Write(missionId);
    }
}
