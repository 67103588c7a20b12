/*
 * Decodes the fight reply under module 2080 and command 1012. A status short is followed by the
 * level and difficulty ints, in the same order as the 1011 request.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 请求战斗
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_REQUEST_FIGHT : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1012.
	/// </summary>
	public const int CmdKey = 20801012;

	public C2080_GC_TOWER_REQUEST_FIGHT()
	{
	}
	public short status { get; set; }
	public int level { get; set; }
	public int difficulty { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		level = rnp.ReadInt();
		difficulty = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1012);
		wnp.Write(status);
		wnp.Write(level);
		wnp.Write(difficulty);
	}
}
