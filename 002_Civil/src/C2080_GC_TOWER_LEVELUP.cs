/*
 * Decodes the advance reply under module 2080 and command 1018. The body is a status short, then
 * the level and nextLevel ints, kept in this order by both Read and Write.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 通关下一层
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_LEVELUP : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1018.
	/// </summary>
	public const int CmdKey = 20801018;

	public C2080_GC_TOWER_LEVELUP()
	{
	}
	public short status { get; set; }
	public int level { get; set; }
	public int nextLevel { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		level = rnp.ReadInt();
		nextLevel = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1018);
		wnp.Write(status);
		wnp.Write(level);
		wnp.Write(nextLevel);
	}
}
