// Module 2023 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_ADD_ITEM : ProtocolBase
{
	public const int CmdKey = 20231004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_CONTAINER : ProtocolBase
{
	public const int CmdKey = 20231002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_REMOVE_ITEM : ProtocolBase
{
	public const int CmdKey = 20231005;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1005);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_SELL : ProtocolBase
{
	public const int CmdKey = 20231009;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1009);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_UPDATE_ITEM_NUMB : ProtocolBase
{
	public const int CmdKey = 20231003;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1003);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2023_GC_USE : ProtocolBase
{
	public const int CmdKey = 20231011;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2023);
		wnp.Write((short)1011);
	}
}
