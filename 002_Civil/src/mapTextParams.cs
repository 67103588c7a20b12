using Net.Package;
/// <summary>
/// One text parameter: a key and its value, both strings.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class mapTextParams: ProtocolBase {
	public string paramKey{get;set;}
	public string paramValue{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.paramKey = rnp.ReadString();
		this.paramValue = rnp.ReadString();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.paramKey);
		wnp.Write(this.paramValue);
	}
}