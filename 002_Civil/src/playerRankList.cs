/*
 * A name and an int score, read and written name first. It uses the same layout as gangRankList,
 * so each class can read the other's bytes.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class playerRankList : ProtocolBase
{
    public playerRankList()
    {
    }

	public string name { get; set; }

	public int score { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		name = rnp.ReadString();
		score = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(name);
		wnp.Write(score);
	}
}
