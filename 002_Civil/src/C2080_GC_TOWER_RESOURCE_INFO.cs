/*
 * Decodes the resource info reply under module 2080 and command 1020. Status is a short, then
 * energy, star, scrap and rune follow as four ints, read and written in that order.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 请求资源信息
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_RESOURCE_INFO : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1020.
	/// </summary>
	public const int CmdKey = 20801020;

	public C2080_GC_TOWER_RESOURCE_INFO()
	{
	}
	public short status { get; set; }
	public int energy { get; set; }
	public int star { get; set; }
	public int scrap { get; set; }
	public int rune { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		energy = rnp.ReadInt();
		star = rnp.ReadInt();
		scrap = rnp.ReadInt();
		rune = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1020);
		wnp.Write(status);
		wnp.Write(energy);
		wnp.Write(star);
		wnp.Write(scrap);
		wnp.Write(rune);
	}
}
