/*
 * Frames the fight request under module 2080 and command 1011. It carries two ints after the
 * header shorts, level first and then difficulty.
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
public class C2080_CG_TOWER_REQUEST_FIGHT_1011 : ProtocolBase {

	public C2080_CG_TOWER_REQUEST_FIGHT_1011()
	{
	}
	public int level { get; set; }
	public int difficulty { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		level = rnp.ReadInt();
		difficulty = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1011);
		wnp.Write(level);
		wnp.Write(difficulty);
	}
}
