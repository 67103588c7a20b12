/*
 * Describes one log record: an int id, three longs for log time, player id and end time, an int
 * log type, then a short-prefixed array of mapTextParams. Read and Write follow the same order,
 * and each nested record decodes itself.
 */
using UnityEngine;
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listWarGodLog: ProtocolBase {

	public listWarGodLog () {
	}
	public int id{get;set;}
	public long logTime{get;set;}
	public long playerId{get;set;}
	public long logEndTime{get;set;}
	public int logType{get;set;}
	public mapTextParams[] textParamsMap{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.id = rnp.ReadInt();
		this.logTime = rnp.ReadLong();
		this.playerId = rnp.ReadLong();
		this.logEndTime = rnp.ReadLong();
		this.logType = rnp.ReadInt();
		int _textParamsMap_n = rnp.ReadShort();
		this.textParamsMap = new mapTextParams[_textParamsMap_n];
		for ( int i = 0; i < _textParamsMap_n; i++) {
			this.textParamsMap[i] = new mapTextParams();
			this.textParamsMap[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.id);
		wnp.Write(this.logTime);
		wnp.Write(this.playerId);
		wnp.Write(this.logEndTime);
		wnp.Write(this.logType);
		// A null array is sent as count 0. Each element of a non-null array gets its own Write
		// call, so none may be null.
		int _textParamsMap_n = textParamsMap == null ? 0 : textParamsMap.Length;
		wnp.Write((short)_textParamsMap_n);
		for ( int i = 0; i < _textParamsMap_n; i++) {
			this.textParamsMap[i].Write(wnp);
		}
	}
}
