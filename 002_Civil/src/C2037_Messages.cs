// Module 2037 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Four module 2037 replies that carry no body: Read and Write handle only the two header shorts,
/// module 2037 then the command number, so an instance holds no data and tells the receiver only
/// which reply arrived.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2037_GC_BM_GET_ALL_REWARD : ProtocolBase
{
	/// <summary>
	/// 2037 * 10000 + 1006 gives 20371006, matching the header pair this class writes.
	/// </summary>
	public const int CmdKey = 20371006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		// Both header shorts are consumed and dropped without being compared to 2037 or 1006, so
		// packets must already be routed to this class by their header.
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2037);
		wnp.Write((short)1006);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2037_GC_BM_GET_EVENT : ProtocolBase
{
	public const int CmdKey = 20371002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2037);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2037_GC_BM_GET_REWARD : ProtocolBase
{
	public const int CmdKey = 20371004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2037);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2037_GC_BM_PUSH_NEW_EVENT : ProtocolBase
{
	public const int CmdKey = 20371008;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2037);
		wnp.Write((short)1008);
	}
}
