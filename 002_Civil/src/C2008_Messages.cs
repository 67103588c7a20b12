// Protocol messages of module 2008 that the game names and the first commit lacks; fields are those
// its callers use, read and written in one order after the (module, command) header.
using System.Reflection;
using Net.Package;

/// <summary>
/// The key is 2008 * 10000 + 6008 = 20086008. Read and Write cover only the two header shorts.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2008_GC_ADD_STAR : ProtocolBase
{
	public const int CmdKey = 20086008;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2008); wnp.Write((short)6008);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2008_GC_ADD_STRATEGOS : ProtocolBase
{
	/// <summary>
	/// This message is header only, like the others in module 2008 except C2008_GC_STRATEGOS; the
	/// key is 2008 * 10000 + 6005.
	/// </summary>
	public const int CmdKey = 20086005;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2008); wnp.Write((short)6005);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2008_GC_COMPOUND : ProtocolBase
{
	public const int CmdKey = 20086004;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2008); wnp.Write((short)6004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2008_GC_SKILL_UPGRADE : ProtocolBase
{
	public const int CmdKey = 20086010;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2008); wnp.Write((short)6010);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2008_GC_STRATEGOS : ProtocolBase
{
	/// <summary>
	/// This is the one module 2008 message with a body: a status short, then a counted list of
	/// listStrategos entries.
	/// </summary>
	public const int CmdKey = 20086002;
	public short status { get; set; }
	public listStrategos[] strategosList { get; set; }
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
		status = rnp.ReadShort();
		// The count is a short read just before the entries, and each listStrategos consumes its
		// own fields from the shared reader in turn.
		int strategosListCount = rnp.ReadShort();
		strategosList = new listStrategos[strategosListCount];
		for (int i = 0; i < strategosListCount; i++)
		{
			strategosList[i] = new listStrategos();
			strategosList[i].Read(rnp);
		}
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2008); wnp.Write((short)6002);
		wnp.Write(status);
		// A null list is sent as zero entries, so a read gives back an empty array, never null.
		int strategosListCount = strategosList == null ? 0 : strategosList.Length;
		// Because the count is cast to short, a list must hold fewer than 32768 entries to be read
		// back correctly.
		wnp.Write((short)strategosListCount);
		for (int i = 0; i < strategosListCount; i++)
			strategosList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2008_GC_UPDATE_STRATEGOS : ProtocolBase
{
	/// <summary>
	/// This message is header only, module 2008 and command 6006, giving key 20086006.
	/// </summary>
	public const int CmdKey = 20086006;
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort(); rnp.ReadShort();
	}
	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2008); wnp.Write((short)6006);
	}
}
