/*
 * Frames a claim request under module 2024 and command 8009. Its only payload is vipLevel, written
 * as a 4-byte int right after the two header shorts.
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
public class C2024_CG_VIP_RECEIVE_GOODS_8009 : ProtocolBase {

	public C2024_CG_VIP_RECEIVE_GOODS_8009()
	{
	}
	public int vipLevel { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		// The two leading shorts are read and dropped so that vipLevel is taken from the right
		// offset.
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		vipLevel = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2024);		
		wnp.Write((Int16)8009);
		wnp.Write(vipLevel);
	}
}
