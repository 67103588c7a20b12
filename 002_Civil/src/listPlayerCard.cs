/*
 * Describes a card by four ints, id, star, quality and grade. Read fills them from the stream and
 * Write emits them in the same order, so adding a field means changing both methods.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listPlayerCard: ProtocolBase {

	public listPlayerCard () {
	}
	public int cardId{get;set;}
	public int star{get;set;}
	public int quality{get;set;}
	public int grade{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.cardId = rnp.ReadInt();
		this.star = rnp.ReadInt();
		this.quality = rnp.ReadInt();
		this.grade = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.cardId);
		wnp.Write(this.star);
		wnp.Write(this.quality);
		wnp.Write(this.grade);
	}
}
