/*
 * Push saying a battle replay failed: status, then an int battleType, after header 2009/6123.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

//服务端推送战斗回放失败
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2009_GC_FRIEND_READ_BATTLE_FAIL : ProtocolBase
{
    public const int CmdKey = 20096123;
    public C2009_GC_FRIEND_READ_BATTLE_FAIL()
	{
	}
   /** 返回码 0 OK*/
    public short status { get; set; }
    public int battleType { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // battleType is stored as read, with no check, and this class gives no meaning to its
        // values.
        this.battleType = rnp.ReadInt();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6123);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.battleType);
    }
}
