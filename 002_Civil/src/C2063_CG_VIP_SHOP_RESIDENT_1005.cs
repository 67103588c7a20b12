/*
 * Frames a request with no body under module 2063 and command 1005. Write emits only those two
 * shorts, and Read consumes two shorts and keeps neither.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * vip商店常驻区
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2063_CG_VIP_SHOP_RESIDENT_1005 : ProtocolBase {

	public C2063_CG_VIP_SHOP_RESIDENT_1005()
	{
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2063);		
		wnp.Write((Int16)1005);
	}
}
