// Module 2017 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

/// <summary>
/// Carries the module 2017 ranking list. The CG request sends a type int under command 1001. The GC
/// reply under 1002 returns a status, the same kind of type int, and a count-prefixed array of
/// entries, each of which reads and writes itself.
/// </summary>
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2017_GC_RANKLIST_LIST : ProtocolBase
{
	public const int CmdKey = 20171002;

	public short status { get; set; }
	public int type { get; set; }
	public listRanklist[] ranklistList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		type = rnp.ReadInt();
		// The array is sized straight from the count short, and the loop runs to Length. A count
		// of 0 gives an empty array; a negative count makes the allocation throw.
		ranklistList = new listRanklist[rnp.ReadShort()];
		for (int i = 0; i < ranklistList.Length; i++)
		{
			ranklistList[i] = new listRanklist();
			ranklistList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2017);
		wnp.Write((short)1002);
		wnp.Write(status);
		wnp.Write(type);
		// A null list goes out as count 0; its length must fit in a short to read back unchanged.
		int count = ranklistList == null ? 0 : ranklistList.Length;
		wnp.Write((short)count);
		for (int i = 0; i < count; i++)
			ranklistList[i].Write(wnp);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2017_CG_RANKLIST_LIST_1001 : ProtocolBase
{
	public int type { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		type = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2017);
		wnp.Write((short)1001);
		wnp.Write(type);
	}
}
