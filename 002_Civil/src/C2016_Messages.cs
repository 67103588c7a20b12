// Module 2016 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Defines the module 2016 replies as header-only packets. Write emits module 2016 and the command.
/// Read skips those two shorts and takes nothing more. The classes carry no properties, so the
/// class itself is the whole message.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2016_GC_ACHIEVEMENT : ProtocolBase
{
	public const int CmdKey = 20166802;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2016);
		wnp.Write((short)6802);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2016_GC_ACHIEVEMENT_NEW : ProtocolBase
{
	/// <summary>
	/// 20166807; Write's command short 6807 must stay in step with this key.
	/// </summary>
	public const int CmdKey = 20166807;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2016);
		wnp.Write((short)6807);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2016_GC_REPLACE_ACHIEVEMENT : ProtocolBase
{
	/// <summary>
	/// 20166804; Read leaves any bytes after the header unread.
	/// </summary>
	public const int CmdKey = 20166804;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2016);
		wnp.Write((short)6804);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2016_GC_UPDATE_ACHIEVEMENT : ProtocolBase
{
	public const int CmdKey = 20166805;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2016);
		wnp.Write((short)6805);
	}
}
