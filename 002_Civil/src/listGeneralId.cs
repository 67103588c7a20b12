/*
 * Wraps one generalId int. listQuarts holds an array of these and calls Read and Write on each
 * entry.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listGeneralId : ProtocolBase
{
    public listGeneralId()
    {
    }

	public int generalId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		generalId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(generalId);
	}
}
