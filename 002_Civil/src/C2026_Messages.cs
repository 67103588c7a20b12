// Module 2026 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2026_GC_CDKEY : ProtocolBase
{
	/// <summary>
	/// 2026 * 10000 + 8035 = 20268035, matching the shorts that Write emits.
	/// </summary>
	public const int CmdKey = 20268035;

	public short status { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// status is the only payload field, read right after the header.
		status = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2026);
		wnp.Write((short)8035);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2026_GC_GM_MSG : ProtocolBase
{
	/// <summary>
	/// This is a header-only reply: nothing follows module 2026 and command 8037, so Read leaves
	/// the packet just past the two shorts.
	/// </summary>
	public const int CmdKey = 20268037;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2026);
		wnp.Write((short)8037);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2026_GC_SETTING : ProtocolBase
{
	/// <summary>
	/// Also header-only; 20268031 corresponds to command 8031 under module 2026.
	/// </summary>
	public const int CmdKey = 20268031;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2026);
		wnp.Write((short)8031);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2026_GC_SETTING_OPTION : ProtocolBase
{
	/// <summary>
	/// It carries just a status short after the header. Its key 20268033 pairs with command 8033.
	/// </summary>
	public const int CmdKey = 20268033;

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
		wnp.Write((short)2026);
		wnp.Write((short)8033);
		wnp.Write(status);
	}
}
