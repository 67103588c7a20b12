/*
 * Decodes the star chest reply under module 2080 and command 1024. The body is a status short, the
 * starId int, then a short count of RewardList entries. These entries use the same element type as
 * the 1010 reward reply, each reading or writing itself.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 领取星级宝箱
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_STAR_TREASURE : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1024.
	/// </summary>
	public const int CmdKey = 20801024;

	public C2080_GC_TOWER_STAR_TREASURE()
	{
	}
	public short status { get; set; }
	public int starId { get; set; }
	public RewardList[] rewardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		starId = rnp.ReadInt();
		short __rewardListLen = rnp.ReadShort();
		// Read always leaves a non-null array, and a count of 0 gives an empty one.
		rewardList = new RewardList[__rewardListLen];	
		for(int __i1 = 0; __i1 < __rewardListLen; __i1++) {
			rewardList[__i1] = new RewardList();
			rewardList[__i1].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((Int16)2080);		
		wnp.Write((Int16)1024);
		wnp.Write(status);
		wnp.Write(starId);
		// A null rewardList goes out as count 0, and the Int16 cast means more than 32767 entries
		// would not round-trip.
		int rewardListLen = rewardList == null ? 0 : rewardList.Length;
		wnp.Write((Int16)rewardListLen);
		for(int j = 0; j < rewardListLen; j++) {
			rewardList[j].Write(wnp);
		}
	}
}
