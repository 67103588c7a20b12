/*
 * Holds a record with int limits and two strings, title and content. Unlike the localized records
 * here, these strings are used exactly as read, with no LSTransfer.Get lookup. Read and Write keep
 * one field order.
 */
using System;
[System.Serializable]
public class Push_messageData : DataBase 
{
    public int limitLevel;
    public string title;
    public int id;
    public int sdkId;
    public int maxOfflineTime;
    public int minOfflineTime;
    public int functionType;
    public string content;

    public override void Read(ReadData rd)
    {
        limitLevel = rd.ReadInt();
        title = rd.ReadString();
        id = rd.ReadInt();
        sdkId = rd.ReadInt();
        maxOfflineTime = rd.ReadInt();
        minOfflineTime = rd.ReadInt();
        functionType = rd.ReadInt();
        content = rd.ReadString();
    }

    public override void Write(WriteData wd)
    {
        wd.Write(limitLevel);
        wd.Write(title);
        wd.Write(id);
        wd.Write(sdkId);
        wd.Write(maxOfflineTime);
        wd.Write(minOfflineTime);
        wd.Write(functionType);
        wd.Write(content);
    }
}
