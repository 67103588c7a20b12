/*
 * Frames a request with no body under module 2024 and command 8007. Write emits just those two
 * shorts, and Read consumes two leading shorts into locals that it then drops.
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
public class C2024_CG_VIP_GOODS_LIST_8007 : ProtocolBase {

	public C2024_CG_VIP_GOODS_LIST_8007()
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
		wnp.Write((Int16)2024);		
		wnp.Write((Int16)8007);
	}
}
