/*
 * Records a shop item id and its bought value as two ints, which Read and Write handle id first so
 * pairs stay aligned.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class towerShopList: ProtocolBase {

	public towerShopList () {
	}
	public int id{get;set;}
	public int bought{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.id = rnp.ReadInt();
		this.bought = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.id);
		wnp.Write(this.bought);
	}
}
