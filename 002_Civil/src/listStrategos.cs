/*
 * Describes one strategos with six scalar fields followed by three short-prefixed nested lists:
 * attributes, positions and equipment. Read rebuilds each list by reading its count, allocating an
 * array of that size and letting every new element read itself. Write emits the scalars, then each
 * list as its count plus its elements. Both methods must visit the lists in the same order,
 * because each list starts where the previous one ends.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listStrategos: ProtocolBase {

	public listStrategos () {
	}
	public int modelId{get;set;}
	/// <summary>
	/// Star and level are single bytes, while the values around them are ints.
	/// </summary>
	public byte star{get;set;}
	public byte level{get;set;}
	public int sword{get;set;}
	public int exp{get;set;}
	public int levelUpExp{get;set;}
	public listAttr[] attrList{get;set;}
	public listStrategosPos[] strategosPosList{get;set;}
	public listStrategosEquips[] strategosEquipsList{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.modelId = rnp.ReadInt();
		this.star = rnp.ReadByte();
		this.level = rnp.ReadByte();
		this.sword = rnp.ReadInt();
		this.exp = rnp.ReadInt();
		this.levelUpExp = rnp.ReadInt();
		int _attrList_n = rnp.ReadShort();
		this.attrList = new listAttr[_attrList_n];
		for ( int i = 0; i < _attrList_n; i++) {
			this.attrList[i] = new listAttr();
			this.attrList[i].Read(rnp);
		}
		int _strategosPosList_n = rnp.ReadShort();
		this.strategosPosList = new listStrategosPos[_strategosPosList_n];
		for ( int i = 0; i < _strategosPosList_n; i++) {
			this.strategosPosList[i] = new listStrategosPos();
			this.strategosPosList[i].Read(rnp);
		}
		int _strategosEquipsList_n = rnp.ReadShort();
		this.strategosEquipsList = new listStrategosEquips[_strategosEquipsList_n];
		for ( int i = 0; i < _strategosEquipsList_n; i++) {
			this.strategosEquipsList[i] = new listStrategosEquips();
			this.strategosEquipsList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.modelId);
		wnp.Write(this.star);
		wnp.Write(this.level);
		wnp.Write(this.sword);
		wnp.Write(this.exp);
		wnp.Write(this.levelUpExp);
		// For a null list Write sends count 0, which Read turns into an empty array. For example,
		// a null attrList and two positions put counts 0 and 2 on the wire.
		int _attrList_n = attrList == null ? 0 : attrList.Length;
		wnp.Write((short)_attrList_n);
		for ( int i = 0; i < _attrList_n; i++) {
			this.attrList[i].Write(wnp);
		}
		int _strategosPosList_n = strategosPosList == null ? 0 : strategosPosList.Length;
		wnp.Write((short)_strategosPosList_n);
		for ( int i = 0; i < _strategosPosList_n; i++) {
			this.strategosPosList[i].Write(wnp);
		}
		int _strategosEquipsList_n = strategosEquipsList == null ? 0 : strategosEquipsList.Length;
		wnp.Write((short)_strategosEquipsList_n);
		for ( int i = 0; i < _strategosEquipsList_n; i++) {
			this.strategosEquipsList[i].Write(wnp);
		}
	}
}
