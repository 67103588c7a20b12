/*
 * Push about the first-recharge event that carries only a status, under header 2025/8202; CmdKey
 * 20258202 is the group times 10000 plus that function ID.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

//推送首次充值活动
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2025_GC_FRIST_RECHARGE_PUSH : ProtocolBase
{
    public const int CmdKey = 20258202;
    public C2025_GC_FRIST_RECHARGE_PUSH()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2025);    // proId
        wnp.Write((short)8202);	// funcId
        wnp.Write(this.status);
    }
}
