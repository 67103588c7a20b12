/*
 * Decodes the purchase reply under module 2063 and command 1004. The body is a status short
 * followed by the index int that the 1003 request carries.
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
public class C2063_GC_VIP_SHOP_BUY : ProtocolBase {

	/// <summary>
	/// 2063 and 1004 joined as digits, the pair that Write emits.
	/// </summary>
	public const int CmdKey = 20631004;

	public C2063_GC_VIP_SHOP_BUY()
	{
	}
	public short status { get; set; }
	public int index { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		index = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2063);		
		wnp.Write((Int16)1004);
		wnp.Write(status);
		wnp.Write(index);
	}
}
