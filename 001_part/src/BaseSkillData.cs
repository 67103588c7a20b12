/*
 * Holds one skill record: Read fills every field in a fixed order from a ReadData stream, and
 * Write emits them in that same order to a WriteData. The two display texts are stored as raw
 * keys, __info and __name. They are resolved through LSTransfer.Get only when the info or name
 * property is first read, and the result is then cached.
 */
using System;
[System.Serializable]
public class BaseSkillData : DataBase 
{
    ///<summary>
    ///简介
    ///</summary>
    public string __info;
    private string _info;
    ///<summary>
    ///名称
    ///</summary>
    public string __name;
    private string _name;
    ///<summary>
    ///技能图标
    ///</summary>
    public int skillicon;
    public int outRelease;
    ///<summary>
    ///触发类型(详情技能触发表)
    ///</summary>
    public int triggerType;
    ///<summary>
    ///技能编号
    ///</summary>
    public int id;
    ///<summary>
    ///技能指向(详情技能选择目标表)
    ///</summary>
    public string target;
    /// <summary>
    /// target and effects are kept as the raw strings read from the stream; nothing in this class
    /// parses them.
    /// </summary>
    public string effects;

    ///<summary>
    ///简介
    ///</summary>
    public string info 
    {
        get 
        {
            // A null cache starts the lookup, so a null result from LSTransfer.Get is looked up
            // again on the next get.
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

    ///<summary>
    ///名称
    ///</summary>
    public string name 
    {
        get 
        {
            if (_name  == null) 
            {
                _name  = LSTransfer.Get(__name); 
            }
            return _name;
        }
        set 
        {
            _name  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        __info = rd.ReadString();
        __name = rd.ReadString();
        skillicon = rd.ReadInt();
        outRelease = rd.ReadInt();
        triggerType = rd.ReadInt();
        id = rd.ReadInt();
        target = rd.ReadString();
        effects = rd.ReadString();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(__info);
        wd.Write(__name);
        wd.Write(skillicon);
        wd.Write(outRelease);
        wd.Write(triggerType);
        wd.Write(id);
        wd.Write(target);
        wd.Write(effects);
    }
}
