/*
 * Request to collect one stamina gift record: the 2009/6131 header, then the int record ID, then a
 * one-byte flag that says whether to gift back.
 */
using Net.Package;
using System.Reflection;
using UnityConfig;
using UnityEngine;

// 接收好友赠送的体力
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_CG_FRIEND_RECEIVE_RATION_6131 : ProtocolBase
{
    public C2009_CG_FRIEND_RECEIVE_RATION_6131()
	{
	}
    /** 请求参数 赠送记录自增ID*/
    public int id { get; set; }
    /** 请求参数 是否回赠 0 是 1 否*/
    public byte isBack { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.id = rnp.ReadInt();
        // The flag sense is inverted, as the field comment says: 0 means gift back and 1 means
        // don't.
        this.isBack = rnp.ReadByte();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6131);    // funcId
        wnp.Write(this.id);
        wnp.Write(this.isBack);
    }
}
