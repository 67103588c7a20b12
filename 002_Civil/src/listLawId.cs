/*
 * Holds one int law id; Read and Write move that single value between the packet stream and this
 * object.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listLawId: ProtocolBase {

	public listLawId () {
	}
	public int lawId{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.lawId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.lawId);
	}
}
