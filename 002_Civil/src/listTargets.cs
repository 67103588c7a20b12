/*
 * One task target: type, current value and max value as three ints. It is held in listWeekTasks'
 * targetsList and serialized in this order by the matching Read and Write.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listTargets : ProtocolBase
{
    public listTargets()
    {
    }

	// 任务目标类型
	public int targetType { get; set; }

	// 当前任务进度
	public int curValue { get; set; }

	// 最大任务进度
	public int maxValue { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		targetType = rnp.ReadInt();
		curValue = rnp.ReadInt();
		maxValue = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(targetType);
		wnp.Write(curValue);
		wnp.Write(maxValue);
	}
}
