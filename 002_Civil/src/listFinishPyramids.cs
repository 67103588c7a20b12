/*
 * Holds a model id as an int and its state as a single byte; Read and Write keep that
 * int-then-byte order on the wire.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listFinishPyramids: ProtocolBase {

	public listFinishPyramids () {
	}
	public int modelId{get;set;}
	public byte state{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.modelId = rnp.ReadInt();
		this.state = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.modelId);
		wnp.Write(this.state);
	}
}
