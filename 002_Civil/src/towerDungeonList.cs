/*
 * Holds a difficulty and a cleared value, both ints. levelClearedList reads and writes an array of
 * these after its level field.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class towerDungeonList: ProtocolBase {

	public towerDungeonList () {
	}
	public int difficulty{get;set;}
	public int cleared{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.difficulty = rnp.ReadInt();
		this.cleared = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.difficulty);
		wnp.Write(this.cleared);
	}
}
