// Module 2056 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Module 2056 messages with the same layout as module 2055, differing only in the module short and
/// the keys built from it. The one-entry request at 1005 writes a single byte index, so values run
/// from 0 to 255, and its 1006 reply returns status and then index. The 1007 request is header
/// only, and its 1008 reply holds status. The replies at 1002 and 1004 carry nothing beyond the
/// header.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2056_CG_CONVERT_FARMLAND_MORE_1007 : ProtocolBase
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
		wnp.Write((short)2056);
		wnp.Write((short)1007);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2056_CG_CONVERT_FARMLAND_ONE_1005 : ProtocolBase
{
	public byte index { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// index is a byte in both directions; changing its type on one side only would misread it.
		index = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2056);
		wnp.Write((short)1005);
		wnp.Write(index);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2056_GC_CONVERT_FARMLAND : ProtocolBase
{
	/// <summary>
	/// 2056 * 10000 + 1004 = 20561004, matching the module and command shorts Write emits.
	/// </summary>
	public const int CmdKey = 20561004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2056);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2056_GC_CONVERT_FARMLAND_MORE : ProtocolBase
{
	public const int CmdKey = 20561008;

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
		wnp.Write((short)2056);
		wnp.Write((short)1008);
		wnp.Write(status);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2056_GC_CONVERT_FARMLAND_ONE : ProtocolBase
{
	public const int CmdKey = 20561006;

	public short status { get; set; }
	public byte index { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		// The reply reads status first and index second, so its layout differs from the 1005
		// request, which starts straight with index.
		status = rnp.ReadShort();
		index = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2056);
		wnp.Write((short)1006);
		wnp.Write(status);
		wnp.Write(index);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2056_GC_CONVERT_FARMLAND_SYSTEM : ProtocolBase
{
	public const int CmdKey = 20561002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2056);
		// Because Read here stops after the two header shorts, any field added later must be
		// appended in the same order to both methods.
		wnp.Write((short)1002);
	}
}
