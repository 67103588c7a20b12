/*
 * Decodes the claim reply under module 2024 and command 8010. A status short comes first, then the
 * vipLevel int, and Read and Write keep that same order.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 领取VIP礼包
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2024_GC_VIP_RECEIVE_GOODS : ProtocolBase {

	/// <summary>
	/// Module 2024 and command 8010 joined as digits, matching what Write emits.
	/// </summary>
	public const int CmdKey = 20248010;

	public C2024_GC_VIP_RECEIVE_GOODS()
	{
	}
	public short status { get; set; }
	public int vipLevel { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		vipLevel = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2024);		
		wnp.Write((Int16)8010);
		wnp.Write(status);
		wnp.Write(vipLevel);
	}
}
