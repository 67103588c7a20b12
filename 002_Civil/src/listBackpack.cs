/*
 * Describes one backpack entry as six scalar fields followed by a short-counted listAttribute
 * array. Read and Write walk the fields in one fixed order and hand each attribute to
 * listAttribute, which moves its own byte and float.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listBackpack : ProtocolBase
{
    public listBackpack()
    {
    }

	public int itemId { get; set; }

	public int itemModelId { get; set; }

	public int numb { get; set; }

	public byte quality { get; set; }

	public long overTime { get; set; }

	public int sword { get; set; }

	// 属性
	public listAttribute[] attributeList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		itemId = rnp.ReadInt();
		itemModelId = rnp.ReadInt();
		numb = rnp.ReadInt();
		quality = rnp.ReadByte();
		overTime = rnp.ReadLong();
		sword = rnp.ReadInt();
		// The count must come before the attributes. With a count of 3, three listAttribute reads
		// follow, each consuming its type and then its data.
		short attributeListCount = rnp.ReadShort();
		attributeList = new listAttribute[attributeListCount];
		for (int attributeListIndex = 0; attributeListIndex < attributeListCount; ++attributeListIndex)
		{
			attributeList[attributeListIndex] = new listAttribute();
			attributeList[attributeListIndex].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(itemId);
		wnp.Write(itemModelId);
		wnp.Write(numb);
		wnp.Write(quality);
		wnp.Write(overTime);
		wnp.Write(sword);
		// A null attributeList is written as count 0. Every element of a non-null array must be
		// set, because each element's Write is called.
		int attributeListCount = attributeList == null ? 0 : attributeList.Length;
		wnp.Write((short)attributeListCount);
		for (int attributeListIndex = 0; attributeListIndex < attributeListCount; ++attributeListIndex)
		{
			attributeList[attributeListIndex].Write(wnp);
		}
	}
}
