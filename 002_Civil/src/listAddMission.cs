/*
 * Packs a mission id, a state byte and a counted list of listMissionProgress records. Each
 * progress record serializes itself inside this record's Read and Write.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listAddMission : ProtocolBase
{
    public listAddMission()
    {
    }

	// 任务ID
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
		// The list length arrives as a short before the entries. Read then builds exactly that
		// many listMissionProgress objects, so a count of 0 gives an empty array, not null.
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
		// A null list is written as count 0, so it reads back as an empty array.
		int missionProgressListCount = missionProgressList == null ? 0 : missionProgressList.Length;
		wnp.Write((short)missionProgressListCount);
		for (int missionProgressListIndex = 0; missionProgressListIndex < missionProgressListCount; ++missionProgressListIndex)
		{
			missionProgressList[missionProgressListIndex].Write(wnp);
		}
	}
}
