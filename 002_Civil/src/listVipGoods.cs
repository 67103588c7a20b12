/*
 * Wraps a single int VIP level; Read takes it from the packet and Write appends it in the same
 * position.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listVipGoods: ProtocolBase {

	public listVipGoods () {
	}
	public int vipLevel{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.vipLevel = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.vipLevel);
	}
}
