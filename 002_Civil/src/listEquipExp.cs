/*
 * Pairs a one-byte equipment type with an int experience value, read and written byte first so
 * both ends agree on the layout.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listEquipExp: ProtocolBase {

	public listEquipExp () {
	}
	public byte equipType{get;set;}
	public int exp{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.equipType = rnp.ReadByte();
		this.exp = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.equipType);
		wnp.Write(this.exp);
	}
}
