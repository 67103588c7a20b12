/*
 * Decodes the shop list reply under module 2080 and command 1026. The body is a status short and
 * then a short count of towerShopList entries, each reading or writing its own fields in sequence.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 请求获取商店列表
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_SHOP_LIST : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1026.
	/// </summary>
	public const int CmdKey = 20801026;

	public C2080_GC_TOWER_SHOP_LIST()
	{
	}
	public short status { get; set; }
	public towerShopList[] towershopList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		short __towershopListLen = rnp.ReadShort();
		// Read always leaves a non-null array, and a count of 0 gives an empty one.
		towershopList = new towerShopList[__towershopListLen];	
		for(int __i1 = 0; __i1 < __towershopListLen; __i1++) {
			towershopList[__i1] = new towerShopList();
			towershopList[__i1].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1026);
		wnp.Write(status);
		// A null towershopList goes out as count 0, and the Int16 cast caps what round-trips at
		// 32767 entries.
		int towershopListLen = towershopList == null ? 0 : towershopList.Length;
		wnp.Write((Int16)towershopListLen);
		for(int j = 0; j < towershopListLen; j++) {
			towershopList[j].Write(wnp);
		}
	}
}
