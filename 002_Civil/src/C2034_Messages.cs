// Module 2034 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2034_CG_GOLDENTOUCH_MAIN_6570 : ProtocolBase
{
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2034);
		wnp.Write((short)6570);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2034_CG_GOLDENTOUCH_USE_6572 : ProtocolBase
{
	public byte type { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		type = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2034);
		wnp.Write((short)6572);
		wnp.Write(type);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2034_GC_GOLDENTOUCH_MAIN : ProtocolBase
{
	public const int CmdKey = 20346571;

	public short status { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2034);
		wnp.Write((short)6571);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2034_GC_GOLDENTOUCH_USE : ProtocolBase
{
	public const int CmdKey = 20346573;

	public short status { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2034);
		wnp.Write((short)6573);
		wnp.Write(status);
	}
}
