/*
 * Two ints, current progress and then max progress, forming one entry of the mission records'
 * progress arrays. Read and Write keep that order so the values never swap.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listMissionProgress : ProtocolBase
{
    public listMissionProgress()
    {
    }

	// 任务目标进度
	public int curProgress { get; set; }

	public int maxProgress { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		curProgress = rnp.ReadInt();
		maxProgress = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(curProgress);
		wnp.Write(maxProgress);
	}
}
