/*
 * Records a goods id as an int and a one-byte isBuy flag; Read and Write handle the id first to
 * keep the stream aligned.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listStoreGoods: ProtocolBase {

	public listStoreGoods () {
	}
	public int goodsId{get;set;}
	public byte isBuy{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.goodsId = rnp.ReadInt();
		this.isBuy = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.goodsId);
		wnp.Write(this.isBuy);
	}
}
