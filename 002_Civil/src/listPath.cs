/*
 * Carries one point as two floats, x then y, which Read and Write handle in that order.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listPath: ProtocolBase {

	public listPath () {
	}
	public float x{get;set;}
	public float y{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.x = rnp.ReadFloat();
		this.y = rnp.ReadFloat();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.x);
		wnp.Write(this.y);
	}
}
