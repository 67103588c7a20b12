/*
 * Records gold, a crit byte and diamond. The byte sits between the two ints, so Read and Write
 * must both keep the order gold, crit, diamond.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class listGoldenTouch : ProtocolBase
{
    public listGoldenTouch()
    {
    }

	public int gold { get; set; }

	public byte crit { get; set; }

	public int diamond { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		gold = rnp.ReadInt();
		crit = rnp.ReadByte();
		diamond = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(gold);
		wnp.Write(crit);
		wnp.Write(diamond);
	}
}
