/*
 * Holds a single text record. The description key is read from the stream, resolved through
 * LSTransfer.Get on first access and cached, and Write saves the key and then the id, in the order
 * Read expects.
 */
using System;
[System.Serializable]
public class Qualifying_talkData : DataBase 
{
    ///<summary>
    ///黄蓉文案
    ///</summary>
    public string __description;
    private string _description;
    ///<summary>
    ///id
    ///</summary>
    public int id;

    ///<summary>
    ///黄蓉文案
    ///</summary>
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

    public override void Read(ReadData rd)
    {
        __description = rd.ReadString();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(__description);
        wd.Write(id);
    }
}
