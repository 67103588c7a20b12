/*
 * Pairs a level number with its towerDungeonList records. Read takes the int level, then a short
 * count, then that many nested records; Write mirrors the same steps.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class levelClearedList: ProtocolBase {

	public levelClearedList () {
	}
	public int level{get;set;}
	public towerDungeonList[] towerDungeonList{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.level = rnp.ReadInt();
		int _towerDungeonList_n = rnp.ReadShort();
		this.towerDungeonList = new towerDungeonList[_towerDungeonList_n];
		for ( int i = 0; i < _towerDungeonList_n; i++) {
			this.towerDungeonList[i] = new towerDungeonList();
			this.towerDungeonList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.level);
		// A null array is written as count 0, so the peer decodes an empty array rather than null.
		int _towerDungeonList_n = towerDungeonList == null ? 0 : towerDungeonList.Length;
		wnp.Write((short)_towerDungeonList_n);
		for ( int i = 0; i < _towerDungeonList_n; i++) {
			this.towerDungeonList[i].Write(wnp);
		}
	}
}
