/*
 * Decodes the shop info reply under module 2063 and command 1002. The body is a status short, the
 * single bytes buy and refreshTime, the leftRefreshCount int and the resident byte. A short count
 * of listShop entries follows, and each entry reads or writes itself.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * vip商店信息
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2063_GC_VIP_SHOP_INFO : ProtocolBase {

	/// <summary>
	/// The digits of 2063 followed by 1002.
	/// </summary>
	public const int CmdKey = 20631002;

	public C2063_GC_VIP_SHOP_INFO()
	{
	}
	public short status { get; set; }
	public byte buy { get; set; }
	public byte refreshTime { get; set; }
	public int leftRefreshCount { get; set; }
	public byte resident { get; set; }
	public listShop[] shopList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		// buy, refreshTime and resident are one byte each, so each holds 0 to 255, and widening
		// one would shift every later field.
		buy = rnp.ReadByte();
		refreshTime = rnp.ReadByte();
		leftRefreshCount = rnp.ReadInt();
		resident = rnp.ReadByte();
		short __shopListLen = rnp.ReadShort();
		// Read always leaves a non-null array, and a count of 0 gives an empty one.
		shopList = new listShop[__shopListLen];	
		for(int __i1 = 0; __i1 < __shopListLen; __i1++) {
			shopList[__i1] = new listShop();
			shopList[__i1].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2063);		
		wnp.Write((Int16)1002);
		wnp.Write(status);
		wnp.Write(buy);
		wnp.Write(refreshTime);
		wnp.Write(leftRefreshCount);
		wnp.Write(resident);
		// A null shopList goes out as count 0, and the Int16 cast caps what round-trips at 32767
		// entries.
		int shopListLen = shopList == null ? 0 : shopList.Length;
		wnp.Write((Int16)shopListLen);
		for(int j = 0; j < shopListLen; j++) {
			shopList[j].Write(wnp);
		}
	}
}
