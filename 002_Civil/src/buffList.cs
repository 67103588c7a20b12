/*
 * Serializes a single buff id: Read and Write each handle one int, which keeps both ends of the
 * packet aligned field for field.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class buffList: ProtocolBase {

	public buffList () {
	}
	public int buffId{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.buffId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.buffId);
	}
}
