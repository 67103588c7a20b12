/*
 * An attribute key as a short and its value as an int. The key's narrower width must match in both
 * ReadShort and Write.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listSystemAttrs : ProtocolBase
{
    public listSystemAttrs()
    {
    }

	// 属性
	public short attrKey { get; set; }

	// 值
	public int attrValue { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		attrKey = rnp.ReadShort();
		attrValue = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(attrKey);
		wnp.Write(attrValue);
	}
}
