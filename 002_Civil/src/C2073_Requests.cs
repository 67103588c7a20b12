// Module 2073 requests that ActivityModel sends and no file declared; each command is one below its
// reply's (as 1003 -> 1004): 1005 -> GC_DAILY_ONLINE_MARK_REWARD, 1007 -> GC_DAILY_ONLINE_TASK_INFO.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2073_CG_DAILY_ONLINE_MARK_REWARD_1005 : ProtocolBase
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
		wnp.Write((short)2073);
		wnp.Write((short)1005);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2073_CG_DAILY_ONLINE_TASK_INFO_1007 : ProtocolBase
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
		wnp.Write((short)2073);
		wnp.Write((short)1007);
	}
}
