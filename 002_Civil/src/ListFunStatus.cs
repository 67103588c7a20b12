/*
 * Carries one int key and its state byte as a packet record. Read and Write both handle key and
 * then state, so the two methods must keep that order.
 */
using Net.Package;
using System.Reflection;
[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClass]
public class ListFunStatus : ProtocolBase
{
    public ListFunStatus()
    {
    }

	// 功能key
	public int key { get; set; }

	// 状态
	public byte state { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		key = rnp.ReadInt();
		state = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write(key);
		wnp.Write(state);
	}
}
