/*
 * Frames a purchase request under module 2063 and command 1003. It carries one int, index, after
 * the two header shorts, and Read mirrors that layout.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * vip商店购买
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2063_CG_VIP_SHOP_BUY_1003 : ProtocolBase {

	public C2063_CG_VIP_SHOP_BUY_1003()
	{
	}
	public int index { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		index = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2063);		
		wnp.Write((Int16)1003);
		wnp.Write(index);
	}
}
