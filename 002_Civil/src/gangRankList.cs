/*
 * A name and score pair, serialized name first and then score. Read and Write mirror each other,
 * so a written record reads back to the same values.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class gangRankList : ProtocolBase
{
    public gangRankList()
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
