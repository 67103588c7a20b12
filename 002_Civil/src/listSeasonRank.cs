/*
 * Describes one season ranking row: a long player id, three ints and two strings, interleaved.
 * Read and Write visit the fields in one fixed order, with name placed between rank and score and
 * gangName last.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listSeasonRank: ProtocolBase {

	public listSeasonRank () {
	}
	/// <summary>
	/// The player id is the only long field, and it is read first.
	/// </summary>
	public long playerId{get;set;}
	public int isCanSee{get;set;}
	public int rank{get;set;}
	public string name{get;set;}
	public int score{get;set;}
	public int gangIconId{get;set;}
	public string gangName{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.playerId = rnp.ReadLong();
		this.isCanSee = rnp.ReadInt();
		this.rank = rnp.ReadInt();
		this.name = rnp.ReadString();
		this.score = rnp.ReadInt();
		this.gangIconId = rnp.ReadInt();
		this.gangName = rnp.ReadString();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.playerId);
		wnp.Write(this.isCanSee);
		wnp.Write(this.rank);
		wnp.Write(this.name);
		wnp.Write(this.score);
		wnp.Write(this.gangIconId);
		wnp.Write(this.gangName);
	}
}
