/*
 * Decodes the reward info reply under module 2080 and command 1022. The body is a status short,
 * then level, price, total and left as ints. The 1010 reward reply uses these same five fields in
 * the same order and appends a reward list.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 通关奖励信息
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_REWARD_INFO : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1022.
	/// </summary>
	public const int CmdKey = 20801022;

	public C2080_GC_TOWER_REWARD_INFO()
	{
	}
	public short status { get; set; }
	public int level { get; set; }
	public int price { get; set; }
	public int total { get; set; }
	public int left { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		level = rnp.ReadInt();
		price = rnp.ReadInt();
		total = rnp.ReadInt();
		left = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1022);
		wnp.Write(status);
		wnp.Write(level);
		wnp.Write(price);
		wnp.Write(total);
		wnp.Write(left);
	}
}
