// Module 2059 (pyramid) requests that PyramidMapModel sends and no file declared; the command is the
// name's suffix, the reply is the next command (C2059_GC_*).
using Net.Package;

public class C2059_CG_PYRAMID_SYSTEM_1001 : ProtocolBase
{
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2059);
		wnp.Write((short)1001);
	}
}

public class C2059_CG_PYRAMID_DUN_1003 : ProtocolBase
{
	public int modelId { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		modelId = rnp.ReadInt();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2059);
		wnp.Write((short)1003);
		wnp.Write(modelId);
	}
}

public class C2059_CG_PYRAMID_CHEST_1005 : ProtocolBase
{
	public int index { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		index = rnp.ReadInt();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2059);
		wnp.Write((short)1005);
		wnp.Write(index);
	}
}
