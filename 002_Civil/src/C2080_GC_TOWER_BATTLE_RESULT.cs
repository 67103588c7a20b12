/*
 * Decodes the battle result under module 2080 and command 1014. Status is a short, then
 * energyUsed, energyLeft and loseCount follow as ints, read and written in that order.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 战斗结果
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_BATTLE_RESULT : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1014.
	/// </summary>
	public const int CmdKey = 20801014;

	public C2080_GC_TOWER_BATTLE_RESULT()
	{
	}
	public short status { get; set; }
	public int energyUsed { get; set; }
	public int energyLeft { get; set; }
	public int loseCount { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		energyUsed = rnp.ReadInt();
		energyLeft = rnp.ReadInt();
		loseCount = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1014);
		wnp.Write(status);
		wnp.Write(energyUsed);
		wnp.Write(energyLeft);
		wnp.Write(loseCount);
	}
}
