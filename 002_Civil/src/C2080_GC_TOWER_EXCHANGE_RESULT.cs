/*
 * Decodes the exchange reply under module 2080 and command 1008. A status short is followed by the
 * same level and klasse ints, in the same order, that the 1007 request carries.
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
public class C2080_GC_TOWER_EXCHANGE_RESULT : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1008.
	/// </summary>
	public const int CmdKey = 20801008;

	public C2080_GC_TOWER_EXCHANGE_RESULT()
	{
	}
	public short status { get; set; }
	public int level { get; set; }
	public int klasse { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		level = rnp.ReadInt();
		klasse = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1008);
		wnp.Write(status);
		wnp.Write(level);
		wnp.Write(klasse);
	}
}
