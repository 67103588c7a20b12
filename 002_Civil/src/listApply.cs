/*
 * Converts one application entry between a network packet and properties: seven scalar player
 * fields come first, then a short-counted list of listMemberStronghold records. Read and Write
 * walk the fields in the same order and hand each list element to its own Read or Write, so any
 * change on one side must be mirrored on the other and on the peer.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listApply:ProtocolBase
    {
                                                    public long playerId
                {
                    get;
                    set;
                }                                        public string name
                {
                    get;
                    set;
                }                                        public short level
                {
                    get;
                    set;
                }                                        public int sword
                {
                    get;
                    set;
                }                                        public int vipLevel
                {
                    get;
                    set;
                }                                        public int iconId
                {
                    get;
                    set;
                }                                        public int score
                {
                    get;
                    set;
                }                                        public listMemberStronghold [] memberStrongholdList
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// After the scalars, Read takes a short count and builds that many new
		/// listMemberStronghold objects, each filling itself from the same packet; a count of 0
		/// gives an empty array, never null, and a negative count makes the array allocation throw.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                playerId = rnp.ReadLong();            }            {                name = rnp.ReadString();            }            {                level = rnp.ReadShort();            }            {                sword = rnp.ReadInt();            }            {                vipLevel = rnp.ReadInt();            }            {                iconId = rnp.ReadInt();            }            {                score = rnp.ReadInt();            }            {var _len1 = rnp.ReadShort();memberStrongholdList = new listMemberStronghold[_len1];for (var i = 0; i < _len1; ++i) {memberStrongholdList[i] = new listMemberStronghold();memberStrongholdList[i].Read(rnp);}}		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // A null list is sent as count 0, so it comes back from Read as an empty array; each
            // entry must be non-null because its Write is called directly, and the count is cast
            // to short, so more than 32767 entries would not fit.
            wnp.Write(playerId);            wnp.Write(name);            wnp.Write(level);            wnp.Write(sword);            wnp.Write(vipLevel);            wnp.Write(iconId);            wnp.Write(score);            {var _len1 = memberStrongholdList == null ? 0 : memberStrongholdList.Length;wnp.Write((short)_len1);for (var i = 0; i < _len1; ++i) {memberStrongholdList[i].Write(wnp);}}		    
	    }
	}
