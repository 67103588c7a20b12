/*
 * Reply to the reward claim that carries only a status, under header 2025/8204. The status codes
 * are listed below, and no reward data travels in this message.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 领取首次充值奖励
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2025_GC_FRIST_RECHARGE_RECEIVE : ProtocolBase
{
    public const int CmdKey = 20258204;
    public C2025_GC_FRIST_RECHARGE_RECEIVE()
	{
	}
    /** 返回码 0 OK 1戈普未充值  9 失败  */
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
        wnp.Write((short)8204);	// funcId
        wnp.Write(this.status);
    }
}
