// Module 2046 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Each of these three replies reads and writes only the header. Read takes the module short, then
/// the command short, and no body fields; Write puts out the same pair, so an instance carries
/// nothing but which reply it is.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2046_GC_STORE_BUY_GOODS : ProtocolBase
{
	/// <summary>
	/// 20461004 splits into module 2046 and command 1004, the pair Write sends. The get and refresh
	/// keys split the same way, with 1002 and 1006.
	/// </summary>
	public const int CmdKey = 20461004;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2046);
		wnp.Write((short)1004);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2046_GC_STORE_GET_GOODS : ProtocolBase
{
	public const int CmdKey = 20461002;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2046);
		wnp.Write((short)1002);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2046_GC_STORE_REFRESH_GOODS : ProtocolBase
{
	public const int CmdKey = 20461006;

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2046);
		wnp.Write((short)1006);
	}
}
