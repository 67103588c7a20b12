/*
 * Holds only a finished mission's id as one int. The paired methods write and read it so it can
 * appear inside counted packet lists.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listFinishMission : ProtocolBase
{
    public listFinishMission()
    {
    }

	public int missionId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		missionId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(missionId);
	}
}
