/*
 * Wraps a single int model id as a packet record. Read and Write each move only this value.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listStone : ProtocolBase
{
    public listStone()
    {
    }

	// 宝石模板id
	public int modelId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		modelId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(modelId);
	}
}
