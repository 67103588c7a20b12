/*
 * Holds a task record with int ids, an unparsed targets string, an int type and a desc text
 * resolved lazily through LSTransfer.Get. Read and Write move six fields in one matching order.
 */
using System;
[System.Serializable]
public class Server_taskData : DataBase 
{
    ///<summary>
    ///id
    ///</summary>
    public int id;
    ///<summary>
    ///任务奖励id
    ///</summary>
    public int rewardOutputId;
    ///<summary>
    ///图标
    ///</summary>
    public int icon;
    ///<summary>
    ///任务描述
    ///</summary>
    public string __desc;
    private string _desc;
    ///<summary>
    ///目标
    ///</summary>
    public string targets;
    ///<summary>
    ///1服务器目标类型，2服务器排名目标类型
    ///</summary>
    public int serverTaskType;

    ///<summary>
    ///任务描述
    ///</summary>
    public string desc 
    {
        get 
        {
            // The lookup runs on the first get and is repeated only while _desc stays null. Write
            // saves __desc, not the resolved text.
            if (_desc  == null) 
            {
                _desc  = LSTransfer.Get(__desc); 
            }
            return _desc;
        }
        set 
        {
            _desc  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        rewardOutputId = rd.ReadInt();
        icon = rd.ReadInt();
        __desc = rd.ReadString();
        targets = rd.ReadString();
        // serverTaskType is stored as read; the class does not restrict it to the values listed in
        // its summary.
        serverTaskType = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(rewardOutputId);
        wd.Write(icon);
        wd.Write(__desc);
        wd.Write(targets);
        wd.Write(serverTaskType);
    }
}
