/*
 * Pairs an int gift id with a long end time. Read and Write handle the id first and keep the end
 * time as a full long on both sides.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listRechargeGift: ProtocolBase {

	public listRechargeGift () {
	}
	public int giftId{get;set;}
	public long endTime{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.giftId = rnp.ReadInt();
		this.endTime = rnp.ReadLong();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.giftId);
		wnp.Write(this.endTime);
	}
}
