// Module 2019 (the war-god forts of CruciataModel) requests, the command the reply's minus one
// (GC_REQUEST_FIGHT 1004, GC_SWEEP 1009): the fort id after the header, and a sweep's run count.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
public class C2019_CG_REQUEST_FIGHT_1003 : ProtocolBase
{
	public int fortId { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		fortId = rnp.ReadInt();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1003);
		wnp.Write(fortId);
	}
}

[Obfuscation(Exclude = true)]
public class C2019_CG_SWEEP_1008 : ProtocolBase
{
	public int fortId { get; set; }
	public short times { get; set; }

	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		fortId = rnp.ReadInt();
		times = rnp.ReadShort();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2019);
		wnp.Write((short)1008);
		wnp.Write(fortId);
		wnp.Write(times);
	}
}
