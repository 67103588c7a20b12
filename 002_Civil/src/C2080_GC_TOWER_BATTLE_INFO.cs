/*
 * Decodes the tower battle data under module 2080 and command 1004. The body is a status short,
 * seven ints from level through energy, and then two counted lists: buffList entries, then
 * defenceList entries. Each list is a short count followed by that many elements that read or
 * write themselves. Every buffList element must consume exactly its own bytes, or the defence
 * count would be read from the wrong offset.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 爬塔数据
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_BATTLE_INFO : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1004.
	/// </summary>
	public const int CmdKey = 20801004;

	public C2080_GC_TOWER_BATTLE_INFO()
	{
	}
	public short status { get; set; }
	public int level { get; set; }
	public int difficulty { get; set; }
	public int battleId { get; set; }
	public int lineUpRuleId { get; set; }
	public int scrap { get; set; }
	public int rune { get; set; }
	public int energy { get; set; }
	public buffList[] buffList { get; set; }
	public defenceList[] defence { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		level = rnp.ReadInt();
		difficulty = rnp.ReadInt();
		battleId = rnp.ReadInt();
		lineUpRuleId = rnp.ReadInt();
		scrap = rnp.ReadInt();
		rune = rnp.ReadInt();
		energy = rnp.ReadInt();
		short __buffListLen = rnp.ReadShort();
		// The buffList property shares its name with its element type. Read always leaves both
		// arrays non-null, and empty for a count of 0.
		buffList = new buffList[__buffListLen];	
		for(int __i1 = 0; __i1 < __buffListLen; __i1++) {
			buffList[__i1] = new buffList();
			buffList[__i1].Read(rnp);
		}
		short __defenceLen = rnp.ReadShort();
		defence = new defenceList[__defenceLen];	
		for(int __i1 = 0; __i1 < __defenceLen; __i1++) {
			defence[__i1] = new defenceList();
			defence[__i1].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1004);
		wnp.Write(status);
		wnp.Write(level);
		wnp.Write(difficulty);
		wnp.Write(battleId);
		wnp.Write(lineUpRuleId);
		wnp.Write(scrap);
		wnp.Write(rune);
		wnp.Write(energy);
		// Null arrays go out as count 0. Counts above 32767 would not survive the Int16 cast, and
		// the same holds for defence below.
		int buffListLen = buffList == null ? 0 : buffList.Length;
		wnp.Write((Int16)buffListLen);
		for(int j = 0; j < buffListLen; j++) {
			buffList[j].Write(wnp);
		}
		int defenceLen = defence == null ? 0 : defence.Length;
		wnp.Write((Int16)defenceLen);
		for(int j = 0; j < defenceLen; j++) {
			defence[j].Write(wnp);
		}
	}
}
