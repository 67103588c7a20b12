/*
 * Holds one shop slot as an int index, a one-byte state and an int model id; Read and Write keep
 * the byte between the two ints.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listShop: ProtocolBase {

	public listShop () {
	}
	public int index{get;set;}
	public byte state{get;set;}
	public int vipShopModelId{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.index = rnp.ReadInt();
		this.state = rnp.ReadByte();
		this.vipShopModelId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.index);
		wnp.Write(this.state);
		wnp.Write(this.vipShopModelId);
	}
}
