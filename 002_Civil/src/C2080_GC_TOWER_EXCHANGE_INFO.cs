/*
 * Decodes the exchange list reply under module 2080 and command 1006. The body is a status short,
 * a level int, then a short count of exchangeKlasseList entries, each reading or writing its own
 * fields.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 请求兑换列表
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_EXCHANGE_INFO : ProtocolBase {

	/// <summary>
	/// 2080 and 1006 joined as digits.
	/// </summary>
	public const int CmdKey = 20801006;

	public C2080_GC_TOWER_EXCHANGE_INFO()
	{
	}
	public short status { get; set; }
	public int level { get; set; }
	public exchangeKlasseList[] exchangeKlasseList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		level = rnp.ReadInt();
		short __exchangeKlasseListLen = rnp.ReadShort();
		// Always non-null after Read, and a count of 0 yields an empty array.
		exchangeKlasseList = new exchangeKlasseList[__exchangeKlasseListLen];	
		for(int __i1 = 0; __i1 < __exchangeKlasseListLen; __i1++) {
			exchangeKlasseList[__i1] = new exchangeKlasseList();
			exchangeKlasseList[__i1].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1006);
		wnp.Write(status);
		wnp.Write(level);
		// Null is sent as count 0, and the Int16 cast limits round-tripping to 32767 entries.
		int exchangeKlasseListLen = exchangeKlasseList == null ? 0 : exchangeKlasseList.Length;
		wnp.Write((Int16)exchangeKlasseListLen);
		for(int j = 0; j < exchangeKlasseListLen; j++) {
			exchangeKlasseList[j].Write(wnp);
		}
	}
}
