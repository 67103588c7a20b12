// Module 2029 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_DELETE : ProtocolBase
{
	public const int CmdKey = 20298105;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8105);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_LIST : ProtocolBase
{
	public const int CmdKey = 20298103;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8103);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_NUM : ProtocolBase
{
	public const int CmdKey = 20298101;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8101);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_PUSH : ProtocolBase
{
	public const int CmdKey = 20298106;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8106);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2029_GC_EMAIL_REFRESH : ProtocolBase
{
	public const int CmdKey = 20298107;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2029);
		wnp.Write((short)8107);
	}
}
