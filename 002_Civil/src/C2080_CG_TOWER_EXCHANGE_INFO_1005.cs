/*
 * Frames the exchange-list request under module 2080 and command 1005. It carries a single level
 * int after the two header shorts.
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
public class C2080_CG_TOWER_EXCHANGE_INFO_1005 : ProtocolBase {

	public C2080_CG_TOWER_EXCHANGE_INFO_1005()
	{
	}
	public int level { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		level = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1005);
		wnp.Write(level);
	}
}
