/*
 * Holds one task record whose name is stored as a raw key and resolved lazily through
 * LSTransfer.Get, while targets and dayLimit stay as unparsed strings. Read and Write share one
 * field order.
 */
using System;
[System.Serializable]
public class Noob_week_day_taskData : DataBase 
{
    public string __name;
    private string _name;
    public int rewardOutputId;
    public int priority;
    public int smalltype;
    public int type;
    public int dayIndex;
    public string targets;
    public string dayLimit;
    public int id;

    public string name 
    {
        get 
        {
            // The lookup runs on the first get and again whenever the cached value is still null.
            // Read does not clear _name, so a record read into an already used instance keeps its
            // old resolved name.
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
        __name = rd.ReadString();
        rewardOutputId = rd.ReadInt();
        priority = rd.ReadInt();
        smalltype = rd.ReadInt();
        type = rd.ReadInt();
        dayIndex = rd.ReadInt();
        targets = rd.ReadString();
        dayLimit = rd.ReadString();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(__name);
        wd.Write(rewardOutputId);
        wd.Write(priority);
        wd.Write(smalltype);
        wd.Write(type);
        wd.Write(dayIndex);
        wd.Write(targets);
        wd.Write(dayLimit);
        wd.Write(id);
    }
}
