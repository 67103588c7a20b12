/*
 * Holds season statistics as five ints plus a float win ratio in the third slot. Read and Write
 * use the same order, so the float must be read with ReadFloat between winCount and rank.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listSeasonInfo: ProtocolBase {

	public listSeasonInfo () {
	}
	public int matchCount{get;set;}
	public int winCount{get;set;}
	/// <summary>
	/// The ratio arrives ready-made as a float; nothing here derives it from winCount and
	/// matchCount.
	/// </summary>
	public float winRatio{get;set;}
	public int rank{get;set;}
	public int score{get;set;}
	public int addScore{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.matchCount = rnp.ReadInt();
		this.winCount = rnp.ReadInt();
		this.winRatio = rnp.ReadFloat();
		this.rank = rnp.ReadInt();
		this.score = rnp.ReadInt();
		this.addScore = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.matchCount);
		wnp.Write(this.winCount);
		wnp.Write(this.winRatio);
		wnp.Write(this.rank);
		wnp.Write(this.score);
		wnp.Write(this.addScore);
	}
}
