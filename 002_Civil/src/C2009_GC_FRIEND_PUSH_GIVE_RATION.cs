/*
 * Server push for one incoming stamina gift: status, the int gift record ID, sender ID, icon ID,
 * sender name and a 64-bit time, read and written in the same order under header 2009/6136.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 推送好友赠送的1体力
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2009_GC_FRIEND_PUSH_GIVE_RATION : ProtocolBase
{
    public const int CmdKey = 20096136;
    public C2009_GC_FRIEND_PUSH_GIVE_RATION()
	{
	}
    /** 返回码 0 OK */
    public short status { get; set; }
    /// <summary>
    /// Same kind of int record ID that request 6131 sends to collect a single gift.
    /// </summary>
    public int id { get; set; }         // 赠送记录自增ID
    public long frinedId { get; set; }  // 赠送人ID
    public int iconId { get; set; }
    public string name { get; set; }
    public long time { get; set; }

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.id = rnp.ReadInt();
        this.frinedId = rnp.ReadLong();
        this.iconId = rnp.ReadInt();
        this.name = rnp.ReadString();
        // time is read as a raw long; this class does not fix its unit.
        this.time = rnp.ReadLong();
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6136);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.id);
        wnp.Write(this.frinedId);
        wnp.Write(this.iconId);
        wnp.Write(this.name);
        wnp.Write(this.time);
    }
}
