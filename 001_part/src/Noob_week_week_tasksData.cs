/*
 * Holds a record of four ints and an unparsed targets string. Read and Write handle the fields in
 * the same order, so a written record reads back unchanged.
 */
using System;
[System.Serializable]
public class Noob_week_week_tasksData : DataBase 
{
    public int id;
    public int rewardOutputId;
    public string targets;
    public int TaskNum;
    public int PosX;

    public override void Read(ReadData rd)
    {
        id = rd.ReadInt();
        rewardOutputId = rd.ReadInt();
        targets = rd.ReadString();
        TaskNum = rd.ReadInt();
        PosX = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(id);
        wd.Write(rewardOutputId);
        wd.Write(targets);
        wd.Write(TaskNum);
        wd.Write(PosX);
    }
}
