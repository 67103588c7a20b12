/*
 * Frames the shop purchase under module 2080 and command 1013. It carries a single id int after
 * the two header shorts.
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
public class C2080_CG_TOWER_SHOP_BUY_1013 : ProtocolBase {

	public C2080_CG_TOWER_SHOP_BUY_1013()
	{
	}
	public int id { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		id = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1013);
		wnp.Write(id);
	}
}
