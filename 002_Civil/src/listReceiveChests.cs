/*
 * Encodes one chest entry as model id and index, both ints, then a one-byte state. Read and Write
 * follow this order exactly so records stay aligned inside a list.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listReceiveChests: ProtocolBase {

	public listReceiveChests () {
	}
	public int modelId{get;set;}
	public int index{get;set;}
	public byte state{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.modelId = rnp.ReadInt();
		this.index = rnp.ReadInt();
		this.state = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.modelId);
		wnp.Write(this.index);
		wnp.Write(this.state);
	}
}
