// Module 2006 request that QualifyingModel sends and the first commit lacks: the reply's command minus one
// (GC_APPLY_MATCH_QUALIFYING 1040), header only.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
public class C2006_CG_APPLY_MATCH_QUALIFYING_1039 : ProtocolBase
{
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)2006);
		wnp.Write((short)1039);
	}
}
