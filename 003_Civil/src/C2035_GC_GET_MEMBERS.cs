/*
 * Carries a member-list reply and moves it to and from a packet: Read and Write handle the same
 * fields in the same order after a two-short header, and each listMember element reads or writes
 * itself.
 */
using GameNet;
using UnityEngine;
using Net.Protocol;
using Net.Package;
using Net.ModelInfo;
using Net;

public class C2035_GC_GET_MEMBERS:ProtocolBase {
	/// <summary>
	/// Equals 2035 × 10000 + 1058, the two shorts that Write emits first.
	/// </summary>
	public const int CmdKey = 20351058;
///<summary>
///状态，整形
///</summary>
public short status;
///<summary>
///当前成员数，整形
///</summary>
public short gangNum;
///<summary>
///最大成员数，整形
///</summary>
public short gangMaxNum;
///<summary>
///剩余重置次数
///</summary>
public int leftCount;
///<summary>
///自动加入的审批规则
///</summary>
public int approveRule;
///<summary>
///成员列表
///</summary>
public listMember[] memberList;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp) {
		// The two header shorts are read and discarded without being checked.
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		this.gangNum = rnp.ReadShort();
		this.gangMaxNum = rnp.ReadShort();
		this.leftCount = rnp.ReadInt();
		this.approveRule = rnp.ReadInt();
		int num = rnp.ReadShort();
		this.memberList = new listMember[num];
		for (int i = 0; i < num; i++) {
			this.memberList[i] = new listMember();
			this.memberList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp) {
		wnp.Write((short)2035);
		wnp.Write((short)1058);
		wnp.Write(this.status);
		wnp.Write(this.gangNum);
		wnp.Write(this.gangMaxNum);
		wnp.Write(this.leftCount);
		wnp.Write(this.approveRule);
		// A null memberList is sent as a count of zero with no elements following it.
		int num = (this.memberList == null) ? 0 : this.memberList.Length;
		wnp.Write((short)num);
		for (int i = 0; i < num; i++) {
			this.memberList[i].Write(wnp);
		}
	}
} // end class C2035_GC_GET_MEMBERS
