/*
 * Converts one entry of seven scalar fields followed by a short-counted list of RewardList
 * records. Read and Write use the same order, and each reward element reads or writes itself, so
 * the record's size depends on the reward count and on each reward's own layout.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listGangBoss:ProtocolBase
    {
                                                    public int bossId
                {
                    get;
                    set;
                }                                        public byte state
                {
                    get;
                    set;
                }                                        public int level
                {
                    get;
                    set;
                }                                        public int hp
                {
                    get;
                    set;
                }                                        public int maxHp
                {
                    get;
                    set;
                }                                        public long killTime
                {
                    get;
                    set;
                }                                        public byte isReceive
                {
                    get;
                    set;
                }                                        public RewardList [] rewardList
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// After isReceive, Read takes a short count and builds that many new RewardList objects
		/// from the same packet; for a count of 3 it allocates three and calls Read on each in
		/// turn. A count of 0 gives an empty array, not null.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                bossId = rnp.ReadInt();            }            {                state = rnp.ReadByte();            }            {                level = rnp.ReadInt();            }            {                hp = rnp.ReadInt();            }            {                maxHp = rnp.ReadInt();            }            {                killTime = rnp.ReadLong();            }            {                isReceive = rnp.ReadByte();            }            {var _len1 = rnp.ReadShort();rewardList = new RewardList[_len1];for (var i = 0; i < _len1; ++i) {rewardList[i] = new RewardList();rewardList[i].Read(rnp);}}		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // A null rewardList is sent as count 0, so it returns as an empty array; each element
            // must be non-null, and the count must fit in a short.
            wnp.Write(bossId);            wnp.Write(state);            wnp.Write(level);            wnp.Write(hp);            wnp.Write(maxHp);            wnp.Write(killTime);            wnp.Write(isReceive);            {var _len1 = rewardList == null ? 0 : rewardList.Length;wnp.Write((short)_len1);for (var i = 0; i < _len1; ++i) {rewardList[i].Write(wnp);}}		    
	    }
	}
