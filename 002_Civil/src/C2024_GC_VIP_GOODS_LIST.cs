/*
 * Decodes the gift-pack list reply under module 2024 and command 8008. The body is a status short,
 * then a short count, then that many listVipGoods entries. Each entry reads or writes its own
 * fields in turn, so every entry must consume exactly its own bytes for the next one to line up.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * VIP礼包列表请求
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2024_GC_VIP_GOODS_LIST : ProtocolBase {

	/// <summary>
	/// Module 2024 followed by command 8008 as digits (2024 * 10000 + 8008), the same pair Write
	/// emits.
	/// </summary>
	public const int CmdKey = 20248008;

	public C2024_GC_VIP_GOODS_LIST()
	{
	}
	public short status { get; set; }
	public listVipGoods[] vipGoodsList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		short __vipGoodsListLen = rnp.ReadShort();
		// Read always leaves a non-null array, which is empty when the count is 0.
		vipGoodsList = new listVipGoods[__vipGoodsListLen];	
		for(int __i1 = 0; __i1 < __vipGoodsListLen; __i1++) {
			vipGoodsList[__i1] = new listVipGoods();
			vipGoodsList[__i1].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2024);		
		wnp.Write((Int16)8008);
		wnp.Write(status);
		// A null list is sent as count 0, and the Int16 cast means only up to 32767 entries
		// round-trip.
		int vipGoodsListLen = vipGoodsList == null ? 0 : vipGoodsList.Length;
		wnp.Write((Int16)vipGoodsListLen);
		for(int j = 0; j < vipGoodsListLen; j++) {
			vipGoodsList[j].Write(wnp);
		}
	}
}
