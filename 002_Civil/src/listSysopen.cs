/*
 * Carries a short system code, an isOpen byte and the sisytemVersion string, in that order. Read
 * and Write must agree on this sequence for every entry.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listSysopen : ProtocolBase
{
    public listSysopen()
    {
    }

	public short system { get; set; }

	public byte isOpen { get; set; }

	public string sisytemVersion { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		system = rnp.ReadShort();
		isOpen = rnp.ReadByte();
		sisytemVersion = rnp.ReadString();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(system);
		wnp.Write(isOpen);
		wnp.Write(sisytemVersion);
	}
}
