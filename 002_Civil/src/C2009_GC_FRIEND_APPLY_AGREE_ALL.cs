/*
 * Reply to the accept-all request that carries only a status: header 2009/6125 and then one short
 * status code, whose values are listed below. CmdKey 20096125 is 2009 × 10000 + 6125, one above
 * the request's funcId 6124.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 接受好友申请返回全部好友数据
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2009_GC_FRIEND_APPLY_AGREE_ALL : ProtocolBase
{
    public const int CmdKey = 20096125;
    public C2009_GC_FRIEND_APPLY_AGREE_ALL()
	{
	}
    /** 返回码 0 OK  1 自己好友数已满  2 玩家申请列表已空  3 自身申请数已满 9 失败*/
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
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6125);	// funcId
        wnp.Write(this.status);
    }
}
