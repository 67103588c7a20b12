/*
 * Decodes the reward claim reply under module 2080 and command 1010. The body is a status short,
 * then level, price, total and left as ints, and last a short count of RewardList entries. Each
 * entry reads or writes its own fields, so each must consume exactly its own bytes.
 */
using System;
using UnityEngine;
using Net;
using XmdsNet.Action;
using Net.Package;
using System.Reflection;

/*
 * 领取奖励
 */[CustomLuaClass]
    [System.Reflection.Obfuscation(Exclude = true)]
public class C2080_GC_TOWER_REWARD_RESULT : ProtocolBase {

	/// <summary>
	/// The digits of 2080 followed by 1010.
	/// </summary>
	public const int CmdKey = 20801010;

	public C2080_GC_TOWER_REWARD_RESULT()
	{
	}
	public short status { get; set; }
	public int level { get; set; }
	public int price { get; set; }
	public int total { get; set; }
	public int left { get; set; }
	public RewardList[] rewardList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{		
		short totalLen = rnp.ReadShort();		
		short command = rnp.ReadShort();
		status = rnp.ReadShort();
		level = rnp.ReadInt();
		price = rnp.ReadInt();
		total = rnp.ReadInt();
		left = rnp.ReadInt();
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
		wnp.Write((Int16)1010);
		wnp.Write(status);
		wnp.Write(level);
		wnp.Write(price);
		wnp.Write(total);
		wnp.Write(left);
		// A null rewardList goes out as count 0, and the Int16 cast means more than 32767 entries
		// would not round-trip.
		int rewardListLen = rewardList == null ? 0 : rewardList.Length;
		wnp.Write((Int16)rewardListLen);
		for(int j = 0; j < rewardListLen; j++) {
			rewardList[j].Write(wnp);
		}
	}
}
