/*
 * Decodes the upgrade push under module 2024 and command 8100. Status is a short, then vipLevel
 * and vipDiamond follow as ints, read and written in the same order.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * vip升级推送
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2024_GC_VIP_UPGRADE_PUSH : ProtocolBase {

	/// <summary>
	/// The digits of 2024 followed by 8100, the same pair of shorts that Write emits.
	/// </summary>
	public const int CmdKey = 20248100;

	public C2024_GC_VIP_UPGRADE_PUSH()
	{
	}
	public short status { get; set; }
	public int vipLevel { get; set; }
	public int vipDiamond { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		vipLevel = rnp.ReadInt();
		vipDiamond = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2024);		
		wnp.Write((Int16)8100);
		wnp.Write(status);
		wnp.Write(vipLevel);
		wnp.Write(vipDiamond);
	}
}
