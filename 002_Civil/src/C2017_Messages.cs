// Module 2017 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2017_GC_RANKLIST_LIST : ProtocolBase
{
	public const int CmdKey = 20171002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2017);
		wnp.Write((short)1002);
	}
}
