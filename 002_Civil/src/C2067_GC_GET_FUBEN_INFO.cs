/*
 * Reply that lists fuben entries: status, then a short-prefixed array of listFuben, each entry
 * serializing itself. CmdKey 20671002 is 2067 × 10000 + 1002.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 获取副本信息
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2067_GC_GET_FUBEN_INFO : ProtocolBase
{
    public const int CmdKey = 20671002;
    public C2067_GC_GET_FUBEN_INFO()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    public listFuben[] fubenList { get; set; }  // 副本列表

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        // The array length comes straight from the 16-bit count, so a count of 0 gives an empty
        // fubenList.
        int fubenListCount = (int)rnp.ReadShort();
        this.fubenList = new listFuben[fubenListCount];
        for (int i = 0; i < fubenListCount; i++)
        {
            this.fubenList[i] = new listFuben();
            this.fubenList[i].Read(rnp);
        }
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2067);    // proId
        wnp.Write((short)1002);	// funcId
        wnp.Write(this.status);
        // Null is written as count 0; a length over 32767 doesn't fit the short.
        int fubenListCount = fubenList == null ? 0 : fubenList.Length;
        wnp.Write((short)fubenListCount);
        for (int i = 0; i < fubenListCount; i++) {
            this.fubenList[i].Write(wnp);
        }
    }
}
