// Module 2018 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2018_GC_GET_GOODS : ProtocolBase
{
	public const int CmdKey = 20181002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2018);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2018_GC_GET_MONTH_CARD_INFO : ProtocolBase
{
	public const int CmdKey = 20181004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2018);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2018_GC_RECEIVE_MONTH_CARD_REWARD : ProtocolBase
{
	public const int CmdKey = 20181006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2018);
		wnp.Write((short)1006);
	}
}
