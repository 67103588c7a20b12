/*
 * Describes one card entry as a flat run of byte, short and int fields, followed by two
 * short-prefixed nested lists, equipment then attributes. Read and Write must list the fields in
 * the same order with the same widths. The stream carries no field tags, so one mismatch shifts
 * every later value.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listAddItemCard: ProtocolBase {

	public listAddItemCard () {
	}
	public byte type{get;set;}
	/// <summary>
	/// The leading underscore keeps this name apart from the C# keyword new.
	/// </summary>
	public byte _new{get;set;}
	public byte number{get;set;}
	public int cardModelId{get;set;}
	public short cardStar{get;set;}
	public byte cardQuality{get;set;}
	public int grade{get;set;}
	public int cardSword{get;set;}
	public byte cardAcquire{get;set;}
	public byte cardMark{get;set;}
	public byte cardRedHot{get;set;}
	public short convertNum{get;set;}
	public short cardItemNum{get;set;}
	public short risingStarNum{get;set;}
	public listEquip[] equipList{get;set;}
	public listAttr[] attrList{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.type = rnp.ReadByte();
		this._new = rnp.ReadByte();
		this.number = rnp.ReadByte();
		this.cardModelId = rnp.ReadInt();
		this.cardStar = rnp.ReadShort();
		this.cardQuality = rnp.ReadByte();
		this.grade = rnp.ReadInt();
		this.cardSword = rnp.ReadInt();
		this.cardAcquire = rnp.ReadByte();
		this.cardMark = rnp.ReadByte();
		this.cardRedHot = rnp.ReadByte();
		this.convertNum = rnp.ReadShort();
		this.cardItemNum = rnp.ReadShort();
		this.risingStarNum = rnp.ReadShort();
		// Each list is a short count followed by that many records. For example, a count of 2
		// makes Read create two listEquip objects, and each reads its own fields before the
		// attrList count starts.
		int _equipList_n = rnp.ReadShort();
		this.equipList = new listEquip[_equipList_n];
		for ( int i = 0; i < _equipList_n; i++) {
			this.equipList[i] = new listEquip();
			this.equipList[i].Read(rnp);
		}
		int _attrList_n = rnp.ReadShort();
		this.attrList = new listAttr[_attrList_n];
		for ( int i = 0; i < _attrList_n; i++) {
			this.attrList[i] = new listAttr();
			this.attrList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.type);
		wnp.Write(this._new);
		wnp.Write(this.number);
		wnp.Write(this.cardModelId);
		wnp.Write(this.cardStar);
		wnp.Write(this.cardQuality);
		wnp.Write(this.grade);
		wnp.Write(this.cardSword);
		wnp.Write(this.cardAcquire);
		wnp.Write(this.cardMark);
		wnp.Write(this.cardRedHot);
		wnp.Write(this.convertNum);
		wnp.Write(this.cardItemNum);
		wnp.Write(this.risingStarNum);
		// A null list is written with count 0. Every element of a non-null list must itself be
		// non-null, because Write calls each one directly.
		int _equipList_n = equipList == null ? 0 : equipList.Length;
		wnp.Write((short)_equipList_n);
		for ( int i = 0; i < _equipList_n; i++) {
			this.equipList[i].Write(wnp);
		}
		int _attrList_n = attrList == null ? 0 : attrList.Length;
		wnp.Write((short)_attrList_n);
		for ( int i = 0; i < _attrList_n; i++) {
			this.attrList[i].Write(wnp);
		}
	}
}
