/*
 * Converts one member record of thirteen scalar fields followed by a short-counted list of
 * listMemberStronghold entries. It shares several fields and the trailing list with listApply, but
 * in a different order and with extra fields, so the two layouts are not interchangeable on the
 * wire. Read and Write walk the same order, and each stronghold element reads or writes itself.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listMember:ProtocolBase
    {
                                                    /// <summary>
                                                    /// First value in the layout; unlike listApply,
                                                    /// iconId comes right after it and level after that.
                                                    /// </summary>
                                                    public long playerId
                {
                    get;
                    set;
                }                                        public int iconId
                {
                    get;
                    set;
                }                                        public short level
                {
                    get;
                    set;
                }                                        public string name
                {
                    get;
                    set;
                }                                        public int sword
                {
                    get;
                    set;
                }                                        public int totalCont
                {
                    get;
                    set;
                }                                        public byte job
                {
                    get;
                    set;
                }                                        public byte isOnline
                {
                    get;
                    set;
                }                                        public int outTime
                {
                    get;
                    set;
                }                                        public int joinTime
                {
                    get;
                    set;
                }                                        public int vipLevel
                {
                    get;
                    set;
                }                                        public int leftCount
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
		/// Reads the scalars in declaration order with level as a short, job and isOnline as single
		/// bytes, and outTime and joinTime as ints, then a short count and that many new
		/// listMemberStronghold entries. For a count of 2 it allocates two elements and calls Read
		/// on each; a count of 0 yields an empty array, and a negative count makes the allocation
		/// throw.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                playerId = rnp.ReadLong();            }            {                iconId = rnp.ReadInt();            }            {                level = rnp.ReadShort();            }            {                name = rnp.ReadString();            }            {                sword = rnp.ReadInt();            }            {                totalCont = rnp.ReadInt();            }            {                job = rnp.ReadByte();            }            {                isOnline = rnp.ReadByte();            }            {                outTime = rnp.ReadInt();            }            {                joinTime = rnp.ReadInt();            }            {                vipLevel = rnp.ReadInt();            }            {                leftCount = rnp.ReadInt();            }            {                score = rnp.ReadInt();            }            {var _len1 = rnp.ReadShort();memberStrongholdList = new listMemberStronghold[_len1];for (var i = 0; i < _len1; ++i) {memberStrongholdList[i] = new listMemberStronghold();memberStrongholdList[i].Read(rnp);}}		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Mirrors Read field for field; a null memberStrongholdList is written as count 0, so
            // the reader sees an empty array. Each element must be non-null, and the count is cast
            // to short, so more than 32767 entries would not fit.
            wnp.Write(playerId);            wnp.Write(iconId);            wnp.Write(level);            wnp.Write(name);            wnp.Write(sword);            wnp.Write(totalCont);            wnp.Write(job);            wnp.Write(isOnline);            wnp.Write(outTime);            wnp.Write(joinTime);            wnp.Write(vipLevel);            wnp.Write(leftCount);            wnp.Write(score);            {var _len1 = memberStrongholdList == null ? 0 : memberStrongholdList.Length;wnp.Write((short)_len1);for (var i = 0; i < _len1; ++i) {memberStrongholdList[i].Write(wnp);}}		    
	    }
	}
