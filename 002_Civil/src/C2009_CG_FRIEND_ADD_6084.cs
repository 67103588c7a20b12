using Net.Package;

// 添加好友: asks the player with playerId to be a friend; the reply is C2009_GC_FRIEND_ADD (6085).
[CustomLuaClass]
[global::System.Reflection.Obfuscation(Exclude=true)]
public class C2009_CG_FRIEND_ADD_6084 : ProtocolBase
{
    public long playerId { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.playerId = rnp.ReadLong();
    }

    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);
        wnp.Write((short)6084);
        wnp.Write(this.playerId);
    }
}
