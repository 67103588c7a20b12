/*
 * Holds one entry as three ints, id, star and quality, which Read takes and Write emits in that
 * exact order; reordering either method breaks decoding.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class defenceList: ProtocolBase {

	public defenceList () {
	}
	public int id{get;set;}
	public int star{get;set;}
	public int quality{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.id = rnp.ReadInt();
		this.star = rnp.ReadInt();
		this.quality = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.id);
		wnp.Write(this.star);
		wnp.Write(this.quality);
	}
}
