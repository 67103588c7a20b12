/*
 * Holds one record of mostly int settings plus a few string fields, filled by Read and saved by
 * Write in one shared field order. Only the text field is held as a raw key, __guideText, and it
 * is turned into display text by LSTransfer.Get the first time guideText is read.
 */
using System;
[System.Serializable]
public class NewguideData : DataBase 
{
    public string guideRects;
    public int guidePre;
    public string guideCondition;
    public int guideActionType;
    public int isStageEnd;
    public int guideJump;
    public string guideModule;
    public int focus;
    public string guideTarget;
    public int guideType;
    public int id;
    public int guideAddListener;
    public int guideNext;
    public string __guideText;
    private string _guideText;
    public int guideTextSide;
    public int guideStage;
    public int guideEnd;
    public int guideAction;
    public int guideEndType;
    public int audio;
    public int guideConditionType;
    public int textTop;

    public string guideText 
    {
        get 
        {
            // The resolved text is cached in _guideText: after Read stores a key, the first get
            // calls LSTransfer.Get once and later gets return the stored result.
            if (_guideText  == null) 
            {
                _guideText  = LSTransfer.Get(__guideText); 
            }
            return _guideText;
        }
        set 
        {
            // A setter value replaces only the cache, while Write still saves __guideText;
            // assigning null makes the next get look the key up again.
            _guideText  = value;
        }
    }

    public override void Read(ReadData rd)
    {
        // Read consumes 22 values in this exact order, and Write below mirrors it, so adding or
        // moving a field needs the same change in both.
        guideRects = rd.ReadString();
        guidePre = rd.ReadInt();
        guideCondition = rd.ReadString();
        guideActionType = rd.ReadInt();
        isStageEnd = rd.ReadInt();
        guideJump = rd.ReadInt();
        guideModule = rd.ReadString();
        focus = rd.ReadInt();
        guideTarget = rd.ReadString();
        guideType = rd.ReadInt();
        id = rd.ReadInt();
        guideAddListener = rd.ReadInt();
        guideNext = rd.ReadInt();
        __guideText = rd.ReadString();
        guideTextSide = rd.ReadInt();
        guideStage = rd.ReadInt();
        guideEnd = rd.ReadInt();
        guideAction = rd.ReadInt();
        guideEndType = rd.ReadInt();
        audio = rd.ReadInt();
        guideConditionType = rd.ReadInt();
        textTop = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(guideRects);
        wd.Write(guidePre);
        wd.Write(guideCondition);
        wd.Write(guideActionType);
        wd.Write(isStageEnd);
        wd.Write(guideJump);
        wd.Write(guideModule);
        wd.Write(focus);
        wd.Write(guideTarget);
        wd.Write(guideType);
        wd.Write(id);
        wd.Write(guideAddListener);
        wd.Write(guideNext);
        wd.Write(__guideText);
        wd.Write(guideTextSide);
        wd.Write(guideStage);
        wd.Write(guideEnd);
        wd.Write(guideAction);
        wd.Write(guideEndType);
        wd.Write(audio);
        wd.Write(guideConditionType);
        wd.Write(textTop);
    }
}
