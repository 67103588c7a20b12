/*
 * Holds one line of store text. The talk key is read from the stream, turned into text by
 * LSTransfer.Get on the first get of talk and cached, and Write saves the key and then the id in
 * Read's order.
 */
using System;
[System.Serializable]
public class Store_talkData : DataBase 
{
    ///<summary>
    ///文案
    ///</summary>
    public string __talk;
    private string _talk;
    ///<summary>
    ///id
    ///</summary>
    public int id;

    ///<summary>
    ///文案
    ///</summary>
    public string talk 
    {
        get 
        {
            if (_talk  == null) 
            {
                _talk  = LSTransfer.Get(__talk); 
            }
            return _talk;
        }
        set 
        {
            _talk  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        __talk = rd.ReadString();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(__talk);
        wd.Write(id);
    }
}
