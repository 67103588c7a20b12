/*
 * Carries one int id; Read and Write each handle that single field, so the record adds nothing
 * else to the stream.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listGold: ProtocolBase {

	public listGold () {
	}
	public int id{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.id = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.id);
	}
}
