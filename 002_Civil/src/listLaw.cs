/*
 * Pairs lawId with a short-counted array of listRune. Each listRune in turn carries a counted
 * listEquip array, so this record nests two levels of lists.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listLaw : ProtocolBase
{
    public listLaw()
    {
    }

	public int lawId { get; set; }

	// 道印
	public listRune[] runeList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		lawId = rnp.ReadInt();
		short runeListCount = rnp.ReadShort();
		runeList = new listRune[runeListCount];
		for (int runeListIndex = 0; runeListIndex < runeListCount; ++runeListIndex)
		{
			runeList[runeListIndex] = new listRune();
			runeList[runeListIndex].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(lawId);
		// A null runeList is sent as count 0 and reads back as an empty array. Each element that
		// is present must be non-null.
		int runeListCount = runeList == null ? 0 : runeList.Length;
		wnp.Write((short)runeListCount);
		for (int runeListIndex = 0; runeListIndex < runeListCount; ++runeListIndex)
		{
			runeList[runeListIndex].Write(wnp);
		}
	}
}
