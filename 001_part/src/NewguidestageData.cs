/*
 * Holds a record of six int fields. Read fills them from the stream and Write emits them in the
 * same order, so a change to one method's order needs the same change in the other.
 */
using System;
[System.Serializable]
public class NewguidestageData : DataBase 
{
    public int id;
    public int guideStart;
    public int preStage;
    public int endStageType;
    public int nextStage;
    public int guideEnd;

    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        guideStart = rd.ReadInt();
        preStage = rd.ReadInt();
        endStageType = rd.ReadInt();
        nextStage = rd.ReadInt();
        guideEnd = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(guideStart);
        wd.Write(preStage);
        wd.Write(endStageType);
        wd.Write(nextStage);
        wd.Write(guideEnd);
    }
}
