/*
 * Holds a mission id, a state byte and a counted listMissionProgress array. It uses the same field
 * types and order as listAddMission, so either class can parse the other's bytes.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listMission : ProtocolBase
{
    public listMission()
    {
    }

	// 任务id
	public int missionId { get; set; }

	// 任务状态
	public byte missionState { get; set; }

	// 目标进度
	public listMissionProgress[] missionProgressList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		missionId = rnp.ReadInt();
		missionState = rnp.ReadByte();
		// Read uses this short count to size the array. For example, a count of 2 creates two
		// listMissionProgress objects, each reading curProgress and then maxProgress.
		short missionProgressListCount = rnp.ReadShort();
		missionProgressList = new listMissionProgress[missionProgressListCount];
		for (int missionProgressListIndex = 0; missionProgressListIndex < missionProgressListCount; ++missionProgressListIndex)
		{
			missionProgressList[missionProgressListIndex] = new listMissionProgress();
			missionProgressList[missionProgressListIndex].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(missionId);
		wnp.Write(missionState);
		// A null list is encoded as 0 entries, so after a round trip the field is an empty array
		// rather than null.
		int missionProgressListCount = missionProgressList == null ? 0 : missionProgressList.Length;
		wnp.Write((short)missionProgressListCount);
		for (int missionProgressListIndex = 0; missionProgressListIndex < missionProgressListCount; ++missionProgressListIndex)
		{
			missionProgressList[missionProgressListIndex].Write(wnp);
		}
	}
}
