/*
 * Holds a rune type byte and a short-counted listEquip array. listLaw nests these records, and
 * each equip entry's own Read and Write run inside these methods.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listRune : ProtocolBase
{
    public listRune()
    {
    }

	// 道印的类型
	public byte runeType { get; set; }

	// 装备
	public listEquip[] equipList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		runeType = rnp.ReadByte();
		short equipListCount = rnp.ReadShort();
		equipList = new listEquip[equipListCount];
		for (int equipListIndex = 0; equipListIndex < equipListCount; ++equipListIndex)
		{
			equipList[equipListIndex] = new listEquip();
			equipList[equipListIndex].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(runeType);
		// A null equipList goes out as count 0, so readers get an empty array. The count is cast
		// to a short when written.
		int equipListCount = equipList == null ? 0 : equipList.Length;
		wnp.Write((short)equipListCount);
		for (int equipListIndex = 0; equipListIndex < equipListCount; ++equipListIndex)
		{
			equipList[equipListIndex].Write(wnp);
		}
	}
}
