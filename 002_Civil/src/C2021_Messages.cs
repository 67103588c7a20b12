// Module 2021 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2021_CG_LEVEL_INFO_8001 : ProtocolBase
{
	/// <summary>
	/// This level request carries nothing but its header, module 2021 then command 8001, so Read
	/// stops right after the two shorts.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2021);
		wnp.Write((short)8001);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2021_GC_LEVEL_GET_EXP : ProtocolBase
{
	/// <summary>
	/// 2021 * 10000 + 8003 = 20218003, matching the two shorts that Write emits below.
	/// </summary>
	public const int CmdKey = 20218003;

	public short status { get; set; }
	public byte upgrade { get; set; }
	public int level { get; set; }
	public int exp { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		// upgrade is a single byte that sits between status and level, and level and exp follow as
		// ints.
		upgrade = rnp.ReadByte();
		level = rnp.ReadInt();
		exp = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2021);
		wnp.Write((short)8003);
		wnp.Write(status);
		wnp.Write(upgrade);
		wnp.Write(level);
		wnp.Write(exp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2021_GC_LEVEL_INFO : ProtocolBase
{
	/// <summary>
	/// This reply carries the same level and exp as C2021_GC_LEVEL_GET_EXP but has no upgrade byte
	/// after status. The two layouts therefore cannot be read with each other's code.
	/// </summary>
	public const int CmdKey = 20218002;

	public short status { get; set; }
	public int level { get; set; }
	public int exp { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		level = rnp.ReadInt();
		exp = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2021);
		wnp.Write((short)8002);
		wnp.Write(status);
		wnp.Write(level);
		wnp.Write(exp);
	}
}
