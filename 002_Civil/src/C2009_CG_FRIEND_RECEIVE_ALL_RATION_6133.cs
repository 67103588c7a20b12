/*
 * One-byte request, sent after header 2009/6133, that collects gifted stamina in bulk.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 一键领取所有体力
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_CG_FRIEND_RECEIVE_ALL_RATION_6133 : ProtocolBase
{
    public C2009_CG_FRIEND_RECEIVE_ALL_RATION_6133()
	{
	}
    /** 请求参数 收取类别　0 收取所有赠送记录体力　1 收取赠送记录中前5条体力*/
    public byte id { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        // Per the field comment, the byte picks the scope: 0 collects every gift record and 1 only
        // the first five; the value is stored as read, with no check.
        this.id = rnp.ReadByte();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6133);    // funcId
        wnp.Write(this.id);
    }
}
