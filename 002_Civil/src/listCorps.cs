/*
 * Two int ids, coordsId then corpsId. Read consumes them in the order Write emits them, so
 * reordering either method alone swaps the values.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listCorps : ProtocolBase
{
    public listCorps()
    {
    }

	public int coordsId { get; set; }

	public int corpsId { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		coordsId = rnp.ReadInt();
		corpsId = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(coordsId);
		wnp.Write(corpsId);
	}
}
