/*
 * Holds a record linking ids with two names, function_name and target_name. Each name is kept in
 * the stream as a raw key and resolved through LSTransfer.Get only when its property is first
 * read. Read and Write handle nine fields in one matching order, writing keys rather than resolved
 * names.
 */
using System;
[System.Serializable]
public class Output_gotoData : DataBase 
{
    ///<summary>
    ///功能id
    ///</summary>
    public int function_id;
    ///<summary>
    ///目标功能id
    ///</summary>
    public int target_id;
    ///<summary>
    ///功能名
    ///</summary>
    public string __function_name;
    private string _function_name;
    ///<summary>
    ///是否标记
    ///</summary>
    public int best;
    public int type;
    public int item_id;
    ///<summary>
    ///图标id
    ///</summary>
    public int icon_id;
    ///<summary>
    ///目标功能名
    ///</summary>
    public string __target_name;
    private string _target_name;
    public int id;

    ///<summary>
    ///功能名
    ///</summary>
    public string function_name 
    {
        get 
        {
            // The lookup result is cached in _function_name; the target_name property below works
            // the same way with its own cache.
            if (_function_name  == null) 
            {
                _function_name  = LSTransfer.Get(__function_name); 
            }
            return _function_name;
        }
        set 
        {
            // Assigning here changes only what the property returns. Write saves the stored key
            // __function_name, so the assignment does not survive a write and read.
            _function_name  = value;
        }
    }

    ///<summary>
    ///目标功能名
    ///</summary>
    public string target_name 
    {
        get 
        {
            if (_target_name  == null) 
            {
                _target_name  = LSTransfer.Get(__target_name); 
            }
            return _target_name;
        }
        set 
        {
            _target_name  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        function_id = rd.ReadInt();
        target_id = rd.ReadInt();
        __function_name = rd.ReadString();
        best = rd.ReadInt();
        type = rd.ReadInt();
        item_id = rd.ReadInt();
        icon_id = rd.ReadInt();
        __target_name = rd.ReadString();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(function_id);
        wd.Write(target_id);
        wd.Write(__function_name);
        wd.Write(best);
        wd.Write(type);
        wd.Write(item_id);
        wd.Write(icon_id);
        wd.Write(__target_name);
        wd.Write(id);
    }
}
