/*
 * Holds one quarts entry's state: four ints, an upgradeState byte, two long timestamps and a
 * short-counted listGeneralId array. Everything is serialized in that order, and each general
 * entry handles its own id.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listQuarts : ProtocolBase
{
    public listQuarts()
    {
    }

	// 客栈ID
	public int quartsId { get; set; }

	// 客栈金币数量
	public int currGold { get; set; }

	// 客栈等级
	public int level { get; set; }

	// 额外收益
	public int turnoutAddition { get; set; }

	// 升级状态
	public byte upgradeState { get; set; }

	// 上次升级时间戳
	public long lastUpgradeTime { get; set; }

	// 最后修改操作时间
	public long lastModifyTime { get; set; }

	// 武将列表
	public listGeneralId[] generalIdList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		quartsId = rnp.ReadInt();
		currGold = rnp.ReadInt();
		level = rnp.ReadInt();
		turnoutAddition = rnp.ReadInt();
		upgradeState = rnp.ReadByte();
		// Both timestamps are longs read back to back. Reordering lastUpgradeTime and
		// lastModifyTime in only one method would swap them silently.
		lastUpgradeTime = rnp.ReadLong();
		lastModifyTime = rnp.ReadLong();
		// The general count comes last. For example, a count of 2 reads two listGeneralId entries
		// of one int each, and a count of 0 leaves an empty array.
		short generalIdListCount = rnp.ReadShort();
		generalIdList = new listGeneralId[generalIdListCount];
		for (int generalIdListIndex = 0; generalIdListIndex < generalIdListCount; ++generalIdListIndex)
		{
			generalIdList[generalIdListIndex] = new listGeneralId();
			generalIdList[generalIdListIndex].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(quartsId);
		wnp.Write(currGold);
		wnp.Write(level);
		wnp.Write(turnoutAddition);
		wnp.Write(upgradeState);
		wnp.Write(lastUpgradeTime);
		wnp.Write(lastModifyTime);
		int generalIdListCount = generalIdList == null ? 0 : generalIdList.Length;
		wnp.Write((short)generalIdListCount);
		for (int generalIdListIndex = 0; generalIdListIndex < generalIdListCount; ++generalIdListIndex)
		{
			generalIdList[generalIdListIndex].Write(wnp);
		}
	}
}
