/*
 * Reply to the recharge check: a status code, then a one-byte state. CmdKey 20258201 equals 2025 ×
 * 10000 + 8201.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 检查是否在充值活动中
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2025_GC_FRIST_RECHARGE_CHECK : ProtocolBase
{
    public const int CmdKey = 20258201;
    public C2025_GC_FRIST_RECHARGE_CHECK()
	{
	}
    /** 返回码 0 OK 1 未开启首次充值礼包活动  9 失败  */
    public short status { get; set; }
    public byte state { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // state is a single byte, and this class gives its values no meaning.
        this.state = rnp.ReadByte();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2025);    // proId
        wnp.Write((short)8201);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.state);
    }
}
