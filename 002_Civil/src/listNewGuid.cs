/*
 * Wraps one newGuidModelId int so it can be sent as a packet record. The methods move only this
 * value.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listNewGuid : ProtocolBase
{
    public listNewGuid()
    {
    }

	// 引导模板ID
	public int newGuidModelId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		newGuidModelId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(newGuidModelId);
	}
}
