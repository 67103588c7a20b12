/*
 * Wraps a single goods id as an int, which Read pulls from the packet and Write appends to it
 * unchanged.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listGoodsIds: ProtocolBase {

	public listGoodsIds () {
	}
	public int goodsId{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.goodsId = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.goodsId);
	}
}
