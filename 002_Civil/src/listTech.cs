/*
 * Encodes a tech entry as a long id followed by a one-byte stat; Read and Write must keep the long
 * first to stay aligned.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listTech: ProtocolBase {

	public listTech () {
	}
	public long techId{get;set;}
	public byte stat{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.techId = rnp.ReadLong();
		this.stat = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.techId);
		wnp.Write(this.stat);
	}
}
