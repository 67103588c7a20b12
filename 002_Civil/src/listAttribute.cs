/*
 * One type byte plus a float value. It sits in listBackpack's attributeList, where each entry is
 * read and written by these two methods.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listAttribute : ProtocolBase
{
    public listAttribute()
    {
    }

	public byte type { get; set; }

	public float data { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		type = rnp.ReadByte();
		data = rnp.ReadFloat();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(type);
		wnp.Write(data);
	}
}
