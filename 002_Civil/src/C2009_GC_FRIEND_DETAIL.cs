/*
 * Reply with a player's details: status, an int main_strategos, then a short-prefixed list of
 * listFriendStrategos entries, each decoding itself from the same reader. Read and Write walk the
 * fields in the same order, and moving one would shift every field after it.
 */
using System.Reflection;
using Net.Package;
using UnityConfig;
using UnityEngine;

// 查看好友详情
[global::System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2009_GC_FRIEND_DETAIL : ProtocolBase
{
    public const int CmdKey = 20096120;
    public C2009_GC_FRIEND_DETAIL()
	{
	}
    /** 返回码 0 OK  1002 该玩家ID不存在*/
    public short status { get; set; }
    /// <summary>
    /// Sent as a 4-byte int straight after status and before the list count.
    /// </summary>
    public int main_strategos { get; set; }
    public listFriendStrategos[] strategosList { get; set; }    // 军师列表

    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        rnp.ReadShort();
        rnp.ReadShort();
        this.status = rnp.ReadShort();
        this.main_strategos = rnp.ReadInt();
        // Entries are created fresh and filled one after another; when the loop ends, the reader
        // has passed the last byte of this message.
        int strategosListCount = (int)rnp.ReadShort();
        this.strategosList = new listFriendStrategos[strategosListCount];
        for (int i = 0; i < strategosListCount; i++)
        {
            this.strategosList[i] = new listFriendStrategos();
            this.strategosList[i].Read(rnp);
        }
    }

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
    {
        wnp.Write((short)2009);    // proId
        wnp.Write((short)6120);	// funcId
        wnp.Write(this.status);
        wnp.Write(this.main_strategos);
        // Null is encoded as zero entries; a length above 32767 doesn't fit the short count.
        int strategosListCount = strategosList == null ? 0 : strategosList.Length;
        wnp.Write((short)strategosListCount);
        for (int i = 0; i < strategosListCount; i++) {
            this.strategosList[i].Write(wnp);
        }
    }
}
