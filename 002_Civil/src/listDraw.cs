/*
 * Carries one draw id over the network. Read takes it from the packet's next int, and Write puts
 * it back in the same place.
 */
using Net.Package;
/// <summary>
/// One draw: its id.
/// </summary>
[CustomLuaClass]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listDraw: ProtocolBase {
	public int id{get;set;}
	[DoNotToLua]
	public override void Read (ReadNetPacket rnp) {
		this.id = rnp.ReadInt();
	}
	[DoNotToLua]
	public override void Write (WriteNetPacket wnp) {
		wnp.Write(this.id);
	}
}
