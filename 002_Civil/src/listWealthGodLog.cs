/*
 * Carries one wealth-god log line on the wire as an int template id, then a short count and that
 * many key/value parameter records, each of which reads or writes itself in turn.
 */
using Net.Package;
/// <summary>
/// One wealth-god log line: a template id and a short-prefixed list of text parameters.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listWealthGodLog: ProtocolBase {
	public int templateId{get;set;}
	public mapTextParams[] textParamsMap{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.templateId = rnp.ReadInt();
		var len = rnp.ReadShort();
		this.textParamsMap = new mapTextParams[len];
		for (var i = 0; i < len; ++i) {
			this.textParamsMap[i] = new mapTextParams();
			this.textParamsMap[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.templateId);
		// A null parameter array goes out as a zero count, so Read gives back an empty array, not
		// null.
		var len = this.textParamsMap == null ? 0 : this.textParamsMap.Length;
		wnp.Write((short)len);
		for (var i = 0; i < len; ++i) {
			this.textParamsMap[i].Write(wnp);
		}
	}
}
