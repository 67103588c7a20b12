/*
 * Holds a task id, a state byte and a short-counted listTargets array. listDayTasks nests these
 * records, so each Read here also reads all of that entry's targets.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listWeekTasks : ProtocolBase
{
    public listWeekTasks()
    {
    }

	// 可接任务模板ID
	public int taskId { get; set; }

	// 当前任务状态
	public byte state { get; set; }

	// 目标
	public listTargets[] targetsList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		taskId = rnp.ReadInt();
		state = rnp.ReadByte();
		// For example, a count of 2 reads two listTargets of three ints each before the next
		// listWeekTasks entry begins. A null targetsList is written as count 0.
		short targetsListCount = rnp.ReadShort();
		targetsList = new listTargets[targetsListCount];
		for (int targetsListIndex = 0; targetsListIndex < targetsListCount; ++targetsListIndex)
		{
			targetsList[targetsListIndex] = new listTargets();
			targetsList[targetsListIndex].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(taskId);
		wnp.Write(state);
		int targetsListCount = targetsList == null ? 0 : targetsList.Length;
		wnp.Write((short)targetsListCount);
		for (int targetsListIndex = 0; targetsListIndex < targetsListCount; ++targetsListIndex)
		{
			targetsList[targetsListIndex].Write(wnp);
		}
	}
}
