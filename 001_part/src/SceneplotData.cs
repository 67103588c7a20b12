/*
 * Holds a record of layout strings, an int music field, an id, and two texts, title and info. The
 * texts are stored as keys and resolved through LSTransfer.Get on first access. Read and Write
 * share one seven-field order.
 */
using System;
[System.Serializable]
public class SceneplotData : DataBase 
{
    ///<summary>
    ///剧情文本框尺寸
    ///</summary>
    public string contentSize;
    ///<summary>
    ///剧情文本设置坐标
    ///</summary>
    public string contentXY;
    ///<summary>
    ///标题文本设置坐标
    ///</summary>
    public string titleXY;
    ///<summary>
    ///背景音乐路径
    ///</summary>
    public int music;
    ///<summary>
    ///标识
    ///</summary>
    public int id;
    ///<summary>
    ///玩法名称
    ///</summary>
    public string __title;
    private string _title;
    ///<summary>
    ///玩法介绍
    ///</summary>
    public string __info;
    private string _info;

    ///<summary>
    ///玩法名称
    ///</summary>
    public string title 
    {
        get 
        {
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
    ///玩法介绍
    ///</summary>
    public string info 
    {
        get 
        {
            // The info lookup result is cached in _info, so repeat reads skip LSTransfer.Get
            // unless the cache is null.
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
        // contentSize, contentXY and titleXY are read as plain strings; this class does not split
        // them into numbers.
        contentSize = rd.ReadString();
        contentXY = rd.ReadString();
        titleXY = rd.ReadString();
        // music is held as an int between the three layout strings and the id, and Write keeps
        // that position.
        music = rd.ReadInt();
        id = rd.ReadInt();
        __title = rd.ReadString();
        __info = rd.ReadString();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(contentSize);
        wd.Write(contentXY);
        wd.Write(titleXY);
        wd.Write(music);
        wd.Write(id);
        wd.Write(__title);
        wd.Write(__info);
    }
}
