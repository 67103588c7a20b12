/*
 * Holds one ranking row that mixes short, int, long and string fields. Read and Write walk all
 * eight properties in one fixed order, since the stream carries no field names.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listRanklist: ProtocolBase {

	public listRanklist () {
	}
	/// <summary>
	/// Ranking is sent as a short, while icon, score and the two trailing values are ints, so each
	/// field must keep its own reader call.
	/// </summary>
	public short ranking{get;set;}
	public int icon{get;set;}
	public string name{get;set;}
	public int score{get;set;}
	public long id{get;set;}
	public string serverName{get;set;}
	public int isCanSee{get;set;}
	public int beSeeCount{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.ranking = rnp.ReadShort();
		this.icon = rnp.ReadInt();
		this.name = rnp.ReadString();
		this.score = rnp.ReadInt();
		this.id = rnp.ReadLong();
		this.serverName = rnp.ReadString();
		this.isCanSee = rnp.ReadInt();
		this.beSeeCount = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.ranking);
		wnp.Write(this.icon);
		wnp.Write(this.name);
		wnp.Write(this.score);
		wnp.Write(this.id);
		wnp.Write(this.serverName);
		wnp.Write(this.isCanSee);
		wnp.Write(this.beSeeCount);
	}
}
