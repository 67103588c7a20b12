/*
 * Push with a player's new name: status, the 64-bit playerId and the new name string, after header
 * 2009/6122.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

//服务端推送好玩家改名
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2009_GC_FRIEND_UPDATE_NAME : ProtocolBase
{
    public const int CmdKey = 20096122;
    public C2009_GC_FRIEND_UPDATE_NAME()
	{
	}
   /** 返回码 0 OK*/
    public short status { get; set; }
    public long playerId { get; set; }
    public string name { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.playerId = rnp.ReadLong();
        // Read and Write keep the order status, ID, name; swapping ID and name would make the
        // reader take the long's bytes as text.
        this.name = rnp.ReadString();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6122);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.playerId);
        wnp.Write(this.name);
    }
}
