/*
 * Groups a typeId with a short-counted array of listWeekTasks. Each of those carries its own
 * nested listTargets array, so one Read call here unpacks three levels of records.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listDayTasks : ProtocolBase
{
    public listDayTasks()
    {
    }

	// 任务类型
	public int typeId { get; set; }

	// 任务列表
	public listWeekTasks[] weekTasksList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		typeId = rnp.ReadInt();
		// Each listWeekTasks entry reads all of its nested content before the next entry starts,
		// so the entries follow back to back after this count.
		short weekTasksListCount = rnp.ReadShort();
		weekTasksList = new listWeekTasks[weekTasksListCount];
		for (int weekTasksListIndex = 0; weekTasksListIndex < weekTasksListCount; ++weekTasksListIndex)
		{
			weekTasksList[weekTasksListIndex] = new listWeekTasks();
			weekTasksList[weekTasksListIndex].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(typeId);
		int weekTasksListCount = weekTasksList == null ? 0 : weekTasksList.Length;
		wnp.Write((short)weekTasksListCount);
		for (int weekTasksListIndex = 0; weekTasksListIndex < weekTasksListCount; ++weekTasksListIndex)
		{
			weekTasksList[weekTasksListIndex].Write(wnp);
		}
	}
}
