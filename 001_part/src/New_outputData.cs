/*
 * Holds a record of three unparsed strings and an id. Read and Write move them to and from the
 * data stream in the same field order, and both methods must keep that order in step.
 */
using System;
[System.Serializable]
public class New_outputData : DataBase 
{
    public string rewards;
    public string output_item;
    public string randRewards;
    public int id;

    public override void Read(ReadData rd)
    {
        rewards = rd.ReadString();
        output_item = rd.ReadString();
        randRewards = rd.ReadString();
        id = rd.ReadInt();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(rewards);
        wd.Write(output_item);
        wd.Write(randRewards);
        wd.Write(id);
    }
}
