/*
 * Pairs an int dayTag with a short-counted array of listTypeMark entries. Each entry is a single
 * int typeId that listTypeMark reads and writes itself.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listTagMark : ProtocolBase
{
    public listTagMark()
    {
    }

	// 标签日期
	public int dayTag { get; set; }

	// 标签
	public listTypeMark[] typeMarkList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		dayTag = rnp.ReadInt();
		// With a count of 3, Read allocates three entries and each one consumes one int. A null
		// typeMarkList is written as count 0 and reads back as an empty array.
		short typeMarkListCount = rnp.ReadShort();
		typeMarkList = new listTypeMark[typeMarkListCount];
		for (int typeMarkListIndex = 0; typeMarkListIndex < typeMarkListCount; ++typeMarkListIndex)
		{
			typeMarkList[typeMarkListIndex] = new listTypeMark();
			typeMarkList[typeMarkListIndex].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(dayTag);
		int typeMarkListCount = typeMarkList == null ? 0 : typeMarkList.Length;
		wnp.Write((short)typeMarkListCount);
		for (int typeMarkListIndex = 0; typeMarkListIndex < typeMarkListCount; ++typeMarkListIndex)
		{
			typeMarkList[typeMarkListIndex].Write(wnp);
		}
	}
}
