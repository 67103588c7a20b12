/*
 * Reply to collecting one gift record: status, the echoed int record ID and isBack byte, then
 * remaining stamina and remaining gift count. The first two values keep the order of request 6131,
 * and the two counters follow.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 接收好友赠送的体力
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_GC_FRIEND_RECEIVE_RATION : ProtocolBase
{
    public const int CmdKey = 20096132;
    public C2009_GC_FRIEND_RECEIVE_RATION()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    public int id { get; set; }     // 赠送记录自增ID
    public byte isBack { get; set; }    // 是否回赠 0 是 1 否
    public int leftRation { get; set; }
    public int leftGiveCount { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.id = rnp.ReadInt();
        // A single byte, with the same sense as in the request: 0 means gift back, 1 means don't.
        this.isBack = rnp.ReadByte();
        this.leftRation = rnp.ReadInt();
        this.leftGiveCount = rnp.ReadInt();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6132);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.id);
        wnp.Write(this.isBack);
        wnp.Write(this.leftRation);
        wnp.Write(this.leftGiveCount);
    }
}
