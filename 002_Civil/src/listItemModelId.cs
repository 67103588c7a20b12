/*
 * Pairs an item model id with a count, both ints; Read and Write keep the id first so a peer
 * decodes each pair correctly.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listItemModelId: ProtocolBase {

	public listItemModelId () {
	}
	public int itemModelId{get;set;}
	public int num{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.itemModelId = rnp.ReadInt();
		this.num = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.itemModelId);
		wnp.Write(this.num);
	}
}
