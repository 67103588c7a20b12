/*
 * Records a tech entry as a long id followed by a one-byte stat, which Read decodes and Write
 * encodes in the same order.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listCorpsTech: ProtocolBase {

	public listCorpsTech () {
	}
	public long corpsTechId{get;set;}
	public byte stat{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.corpsTechId = rnp.ReadLong();
		this.stat = rnp.ReadByte();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.corpsTechId);
		wnp.Write(this.stat);
	}
}
