/*
 * Reply to a gang boss reward claim under header 2078/1006: status, then the int bossId that the
 * result concerns.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

//返回结果
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2078_GC_GET_GANG_BOSS_REWARD : ProtocolBase
{
    public const int CmdKey = 20781006;
    public C2078_GC_GET_GANG_BOSS_REWARD()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    public int bossId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // bossId is read after status, the same order Write sends them in.
        this.bossId = rnp.ReadInt();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2078);    // proId
        wnp.Write((short)1006);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.bossId);
    }
}
