/*
 * Carries one int id; allTreasuresList reads and writes an array of these after its treasure type
 * byte.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class treasuresList: ProtocolBase {

	public treasuresList () {
	}
	public int id{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.id = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.id);
	}
}
