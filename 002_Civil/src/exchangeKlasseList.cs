/*
 * Encodes one exchange entry as four ints followed by a short flag, read and written in identical
 * order.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class exchangeKlasseList: ProtocolBase {

	public exchangeKlasseList () {
	}
	public int klasse{get;set;}
	public int cost{get;set;}
	public int type{get;set;}
	public int value{get;set;}
	/// <summary>
	/// This field travels as a short, not an int, so the reader must use ReadShort here to keep
	/// every later byte aligned.
	/// </summary>
	public short isbought{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.klasse = rnp.ReadInt();
		this.cost = rnp.ReadInt();
		this.type = rnp.ReadInt();
		this.value = rnp.ReadInt();
		this.isbought = rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.klasse);
		wnp.Write(this.cost);
		wnp.Write(this.type);
		wnp.Write(this.value);
		wnp.Write(this.isbought);
	}
}
