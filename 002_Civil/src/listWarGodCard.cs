/*
 * Holds a card entry as three ints, isGet, cardId and star, read and written in that order. On the
 * wire isGet is an int, not a byte.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listWarGodCard: ProtocolBase {

	public listWarGodCard () {
	}
	public int isGet{get;set;}
	public int cardId{get;set;}
	public int star{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.isGet = rnp.ReadInt();
		this.cardId = rnp.ReadInt();
		this.star = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.isGet);
		wnp.Write(this.cardId);
		wnp.Write(this.star);
	}
}
