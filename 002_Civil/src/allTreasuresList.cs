/*
 * Carries one treasure category with its treasures as a packet record. Read fills the byte type
 * and then a short-prefixed array of treasuresList entries. Write emits the same fields in the
 * same order, so each side can decode what the other sends.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class allTreasuresList: ProtocolBase {

	public allTreasuresList () {
	}
	public byte treasureType{get;set;}
	public treasuresList[] listTreasures{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.treasureType = rnp.ReadByte();
		int _listTreasures_n = rnp.ReadShort();
		this.listTreasures = new treasuresList[_listTreasures_n];
		for ( int i = 0; i < _listTreasures_n; i++) {
			this.listTreasures[i] = new treasuresList();
			this.listTreasures[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.treasureType);
		// A null list is sent as count 0, so the reader gets back an empty array, not null.
		int _listTreasures_n = listTreasures == null ? 0 : listTreasures.Length;
		wnp.Write((short)_listTreasures_n);
		for ( int i = 0; i < _listTreasures_n; i++) {
			this.listTreasures[i].Write(wnp);
		}
	}
}
