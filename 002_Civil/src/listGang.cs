/*
 * Converts one ten-field record holding a long id, two strings, four ints, two shorts and a byte
 * between packet and properties. Read and Write share one fixed order with no counts or tags, so
 * the record decodes correctly only if both sides, and the peer, agree on every field's type and
 * position.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listGang:ProtocolBase
    {
                                                    public long gangId
                {
                    get;
                    set;
                }                                        public int iconId
                {
                    get;
                    set;
                }                                        public string gangName
                {
                    get;
                    set;
                }                                        public int gangLevel
                {
                    get;
                    set;
                }                                        public string leaderName
                {
                    get;
                    set;
                }                                        public int leaderLevel
                {
                    get;
                    set;
                }                                        public short gangNum
                {
                    get;
                    set;
                }                                        public short gangMaxNum
                {
                    get;
                    set;
                }                                        public byte requestState
                {
                    get;
                    set;
                }                                        public int approveRule
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// The strings gangName and leaderName sit third and fifth, so their encoded lengths decide
		/// where the following ints start; gangNum and gangMaxNum are read as shorts and
		/// requestState as one byte.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                gangId = rnp.ReadLong();            }            {                iconId = rnp.ReadInt();            }            {                gangName = rnp.ReadString();            }            {                gangLevel = rnp.ReadInt();            }            {                leaderName = rnp.ReadString();            }            {                leaderLevel = rnp.ReadInt();            }            {                gangNum = rnp.ReadShort();            }            {                gangMaxNum = rnp.ReadShort();            }            {                requestState = rnp.ReadByte();            }            {                approveRule = rnp.ReadInt();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Mirrors Read; because each call follows its argument's type, changing gangNum or
            // gangMaxNum from short to int here without changing Read would alter what is sent and
            // misalign requestState and approveRule on the reader.
            wnp.Write(gangId);            wnp.Write(iconId);            wnp.Write(gangName);            wnp.Write(gangLevel);            wnp.Write(leaderName);            wnp.Write(leaderLevel);            wnp.Write(gangNum);            wnp.Write(gangMaxNum);            wnp.Write(requestState);            wnp.Write(approveRule);		    
	    }
	}
