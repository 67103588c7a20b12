/*
 * A gang id, its name and an int progress value, moved as a long, a string and an int. Read
 * mirrors Write exactly, so a record round-trips unchanged.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listProgress : ProtocolBase
{
    public listProgress()
    {
    }

	public long gangId { get; set; }

	public string gangName { get; set; }

	public int progress { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		gangId = rnp.ReadLong();
		gangName = rnp.ReadString();
		progress = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(gangId);
		wnp.Write(gangName);
		wnp.Write(progress);
	}
}
