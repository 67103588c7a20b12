/*
 * Player search request that carries a nickname string after the 2009/6117 header.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 查找玩家
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_CG_FRIEND_FIND_6117 : ProtocolBase
{
    public C2009_CG_FRIEND_FIND_6117()
	{
	}
    // 玩家昵称
    public string playerName { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        // Read throws away both header shorts and then takes the string, the same order Write
        // uses, so the two sides stay byte-compatible.
        this.playerName = rnp.ReadString();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6117);    // funcId
        wnp.Write(this.playerName); 
    }
}
