/*
 * Carries cardModelId, cardStar and cardQuality as an int, a short and a byte. Each width matches
 * the ReadInt, ReadShort or ReadByte call used for it and the Write overload that pairs with it.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listOutputCard : ProtocolBase
{
    public listOutputCard()
    {
    }

	public int cardModelId { get; set; }

	public short cardStar { get; set; }

	public byte cardQuality { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		cardModelId = rnp.ReadInt();
		cardStar = rnp.ReadShort();
		cardQuality = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(cardModelId);
		wnp.Write(cardStar);
		wnp.Write(cardQuality);
	}
}
