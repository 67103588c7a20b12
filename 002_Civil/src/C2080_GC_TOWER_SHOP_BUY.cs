/*
 * Decodes the shop purchase reply under module 2080 and command 1016. The body is a status short
 * followed by the id int from the 1013 request.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 商店购买
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_SHOP_BUY : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1016.
	/// </summary>
	public const int CmdKey = 20801016;

	public C2080_GC_TOWER_SHOP_BUY()
	{
	}
	public short status { get; set; }
	public int id { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		id = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1016);
		wnp.Write(status);
		wnp.Write(id);
	}
}
