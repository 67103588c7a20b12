/*
 * Holds one recharge record of 17 stored fields, mostly ints. rechargeRatio, product and currency
 * are kept as raw strings, while info and name are kept as keys that LSTransfer.Get turns into
 * text on first access. Read and Write must list the fields in the same order, since each value is
 * consumed in sequence.
 */
using System;
[System.Serializable]
public class RechargeData : DataBase 
{
    public string __info;
    private string _info;
    public int firstMultiple;
    public int rechargeType;
    public int platform;
    public string rechargeRatio;
    public int addDiamond;
    /// <summary>
    /// isShow is held as an int, not a bool, and is passed through Read and Write unchanged.
    /// </summary>
    public int isShow;
    public int icon;
    public int vipValue;
    public int giftId;
    public string product;
    public int id;
    public string __name;
    private string _name;
    public string currency;
    public int currencyType;
    public int buyRewardId;
    public int goodsId;

    public string info 
    {
        get 
        {
            // The info and name properties each keep their own cache, so resolving one does not
            // trigger a lookup for the other.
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
        firstMultiple = rd.ReadInt();
        rechargeType = rd.ReadInt();
        platform = rd.ReadInt();
        rechargeRatio = rd.ReadString();
        addDiamond = rd.ReadInt();
        isShow = rd.ReadInt();
        icon = rd.ReadInt();
        vipValue = rd.ReadInt();
        giftId = rd.ReadInt();
        product = rd.ReadString();
        id = rd.ReadInt();
        // __name comes after id in the stream, not next to __info, and Write puts it in the same
        // position.
        __name = rd.ReadString();
        currency = rd.ReadString();
        currencyType = rd.ReadInt();
        buyRewardId = rd.ReadInt();
        goodsId = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(__info);
        wd.Write(firstMultiple);
        wd.Write(rechargeType);
        wd.Write(platform);
        wd.Write(rechargeRatio);
        wd.Write(addDiamond);
        wd.Write(isShow);
        wd.Write(icon);
        wd.Write(vipValue);
        wd.Write(giftId);
        wd.Write(product);
        wd.Write(id);
        wd.Write(__name);
        wd.Write(currency);
        wd.Write(currencyType);
        wd.Write(buyRewardId);
        wd.Write(goodsId);
    }
}
