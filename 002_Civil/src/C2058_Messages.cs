// Module 2058 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2058_GC_BATTLE_DIGDIAMOND : ProtocolBase
{
	public const int CmdKey = 20581004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2058);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2058_GC_BATTLE_DIGDIAMOND_FIGHT_FINSH : ProtocolBase
{
	public const int CmdKey = 20581005;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2058);
		wnp.Write((short)1005);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2058_GC_BATTLE_DIGDIAMOND_SYSTEM : ProtocolBase
{
	public const int CmdKey = 20581002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2058);
		wnp.Write((short)1002);
	}
}
