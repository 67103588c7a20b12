/*
 * Frames the star chest claim under module 2080 and command 1021. It carries a single starId int
 * after the two header shorts.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 领取星级宝箱
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_CG_TOWER_STAR_TREASURE_1021 : ProtocolBase {

	public C2080_CG_TOWER_STAR_TREASURE_1021()
	{
	}
	public int starId { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		starId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1021);
		wnp.Write(starId);
	}
}
