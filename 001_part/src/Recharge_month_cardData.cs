/*
 * Holds a record of two lazily resolved texts, yuekaTips and yuekaInfo, around an int field and
 * the id. Read and Write keep the order: tips key, int, info key, id.
 */
using System;
[System.Serializable]
public class Recharge_month_cardData : DataBase 
{
    public string __yuekaTips;
    private string _yuekaTips;
    public int monthCardDiamond;
    public string __yuekaInfo;
    private string _yuekaInfo;
    public int id;

    public string yuekaTips 
    {
        get 
        {
            // Both properties call LSTransfer.Get with their raw key only while their cache is
            // null, then return the stored result. The setters replace the cache but not the key
            // that Write saves.
            if (_yuekaTips  == null) 
            {
                _yuekaTips  = LSTransfer.Get(__yuekaTips); 
            }
            return _yuekaTips;
        }
        set 
        {
            _yuekaTips  = value;
        }
    }

    public string yuekaInfo 
    {
        get 
        {
            if (_yuekaInfo  == null) 
            {
                _yuekaInfo  = LSTransfer.Get(__yuekaInfo); 
            }
            return _yuekaInfo;
        }
        set 
        {
            _yuekaInfo  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        __yuekaTips = rd.ReadString();
        monthCardDiamond = rd.ReadInt();
        __yuekaInfo = rd.ReadString();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(__yuekaTips);
        wd.Write(monthCardDiamond);
        wd.Write(__yuekaInfo);
        wd.Write(id);
    }
}
