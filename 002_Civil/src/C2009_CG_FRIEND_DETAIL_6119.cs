/*
 * Request that names one player by 64-bit ID to view their details. Write sends the 2009/6119
 * header and then playerId, and Read skips that header before reading the same field.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 查看好友详情
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_CG_FRIEND_DETAIL_6119 : ProtocolBase
{
    public C2009_CG_FRIEND_DETAIL_6119()
	{
	}
    // 玩家ID
    public long playerId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.playerId = rnp.ReadLong();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6119);    // funcId
        wnp.Write(this.playerId); 
    }
}
