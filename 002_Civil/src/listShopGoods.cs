/*
 * Pairs a goods id with a purchase count, both ints, read and written in that order so a peer
 * decodes each pair in place.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listShopGoods: ProtocolBase {

	public listShopGoods () {
	}
	public int goodsId{get;set;}
	public int buyCount{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.goodsId = rnp.ReadInt();
		this.buyCount = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.goodsId);
		wnp.Write(this.buyCount);
	}
}
