/*
 * Carries a list of other gangs with a status and converts it to and from a packet; Read and Write
 * share one field order after a two-short header.
 */
using GameNet;
using UnityEngine;
using Net.Protocol;
using Net.Package;
using Net.ModelInfo;
using Net;

public class C2035_GC_OTHER_GANGS:ProtocolBase {
	/// <summary>
	/// Equals 2035 × 10000 + 1060, matching the header that Write emits.
	/// </summary>
	public const int CmdKey = 20351060;
///<summary>
///状态
///</summary>
public short status;
///<summary>
///其他帮派列表
///</summary>
public listGang[] gangList;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp) {
		rnp.ReadShort();
		rnp.ReadShort();
		this.status = rnp.ReadShort();
		int num = rnp.ReadShort();
		this.gangList = new listGang[num];
		for (int i = 0; i < num; i++) {
			this.gangList[i] = new listGang();
			this.gangList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp) {
		wnp.Write((short)2035);
		wnp.Write((short)1060);
		wnp.Write(this.status);
		// A null gangList is written as a zero count.
		int num = (this.gangList == null) ? 0 : this.gangList.Length;
		wnp.Write((short)num);
		for (int i = 0; i < num; i++) {
			this.gangList[i].Write(wnp);
		}
	}
} // end class C2035_GC_OTHER_GANGS
