/*
 * Holds a record with three display strings, BtnDes, desc and title, plus int fields. Each string
 * is stored as a raw key and turned into text by LSTransfer.Get on first access. Read and Write
 * walk the eight stored fields in one shared order.
 */
using System;
[System.Serializable]
public class Novice_raidersData : DataBase 
{
    public int fonction_id;
    public string __BtnDes;
    private string _BtnDes;
    public int tab;
    public int button;
    public string __desc;
    private string _desc;
    public int id;
    public string __title;
    private string _title;
    public int sub_tab;

    public string BtnDes 
    {
        get 
        {
            // All three properties follow the same pattern: the lookup runs while the cache is
            // null, and the stored result is returned after that. For example, two gets of BtnDes
            // cost one call when the first call returns text.
            if (_BtnDes  == null) 
            {
                _BtnDes  = LSTransfer.Get(__BtnDes); 
            }
            return _BtnDes;
        }
        set 
        {
            _BtnDes  = value;
        }
    }

    public string desc 
    {
        get 
        {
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

    public override void Read(ReadData rd)
    {
        fonction_id = rd.ReadInt();
        __BtnDes = rd.ReadString();
        tab = rd.ReadInt();
        button = rd.ReadInt();
        __desc = rd.ReadString();
        id = rd.ReadInt();
        __title = rd.ReadString();
        sub_tab = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(fonction_id);
        wd.Write(__BtnDes);
        wd.Write(tab);
        wd.Write(button);
        wd.Write(__desc);
        wd.Write(id);
        wd.Write(__title);
        wd.Write(sub_tab);
    }
}
