/*
 * Frames a request with no body under module 2080 and command 1017. Write emits only those two
 * shorts, and Read consumes two shorts and keeps neither.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 请求资源信息
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_CG_TOWER_RESOURCE_INFO_1017 : ProtocolBase {

	public C2080_CG_TOWER_RESOURCE_INFO_1017()
	{
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1017);
	}
}
