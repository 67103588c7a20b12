/*
 * Wraps one int typeId as an entry of listTagMark's typeMarkList, moved by these Read and Write
 * methods.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listTypeMark : ProtocolBase
{
    public listTypeMark()
    {
    }

	// 标签篇类型
	public int typeId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		typeId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(typeId);
	}
}
