/*
 * Push of the friend cap: a status short and an int upperLimit, after header 2009/6121.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

//服务端推送好友上限
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_GC_FRIEND_UPPER_LIMIT : ProtocolBase
{
    public const int CmdKey = 20096121;
    public C2009_GC_FRIEND_UPPER_LIMIT()
	{
	}
   /** 返回码 0 OK*/
    public short status { get; set; }
    public int upperLimit { get; set; } // 上限人数

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // upperLimit is taken as sent; this class doesn't compare it with any list size.
        this.upperLimit = rnp.ReadInt();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6121);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.upperLimit);
    }
}
