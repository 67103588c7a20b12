/*
 * Describes one point with mixed field widths: an int, a long, two shorts, a byte, a string and an
 * int, serialized in that sequence.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listGangWarPoint : ProtocolBase
{
    public listGangWarPoint()
    {
    }

	// 资源据点id
	public int point { get; set; }

	// 当前占领者帮派id
	public long gangId { get; set; }

	// 帮派人数
	public short gangMemberCount { get; set; }

	// 周围可攻击的 敌对帮派数
	public short enemyCount { get; set; }

	// 据点状态
	public byte state { get; set; }

	// 帮派名
	public string gangName { get; set; }

	// 帮旗
	public int colorId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		point = rnp.ReadInt();
		gangId = rnp.ReadLong();
		// The two counts are shorts, read with ReadShort to match Write's short overload. Widening
		// either field requires changing both methods.
		gangMemberCount = rnp.ReadShort();
		enemyCount = rnp.ReadShort();
		state = rnp.ReadByte();
		gangName = rnp.ReadString();
		colorId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(point);
		wnp.Write(gangId);
		wnp.Write(gangMemberCount);
		wnp.Write(enemyCount);
		wnp.Write(state);
		wnp.Write(gangName);
		wnp.Write(colorId);
	}
}
