/*
 * Frames an exchange request under module 2080 and command 1007 with two ints, level then klasse.
 * Swapping them would misalign the peer's read.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 兑换
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_CG_TOWER_EXCHANGE_1007 : ProtocolBase {

	public C2080_CG_TOWER_EXCHANGE_1007()
	{
	}
	public int level { get; set; }
	public int klasse { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		level = rnp.ReadInt();
		klasse = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1007);
		wnp.Write(level);
		wnp.Write(klasse);
	}
}
