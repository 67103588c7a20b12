/*
 * Moves one friend record between packet and properties using exactly the fields, types and order
 * of listFriend, so data written by either type reads back correctly through the other. Read and
 * Write are mirror images with no counts or nested records, and both must change together if the
 * layout changes.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listFriendAll:ProtocolBase
    {
                                                    public long playerId
                {
                    get;
                    set;
                }                                        public string playerName
                {
                    get;
                    set;
                }                                        public int rankId
                {
                    get;
                    set;
                }                                        public byte level
                {
                    get;
                    set;
                }                                        public byte vipLevel
                {
                    get;
                    set;
                }                                        public int icon
                {
                    get;
                    set;
                }                                        public byte onLineType
                {
                    get;
                    set;
                }                                        public byte isGive
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// Reads the eight values in declaration order, taking the four byte-typed fields as single
		/// bytes, so they hold 0 to 255.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                playerId = rnp.ReadLong();            }            {                playerName = rnp.ReadString();            }            {                rankId = rnp.ReadInt();            }            {                level = rnp.ReadByte();            }            {                vipLevel = rnp.ReadByte();            }            {                icon = rnp.ReadInt();            }            {                onLineType = rnp.ReadByte();            }            {                isGive = rnp.ReadByte();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes the same eight values in the order Read consumes them; a swap here breaks
            // decoding of every later field.
            wnp.Write(playerId);            wnp.Write(playerName);            wnp.Write(rankId);            wnp.Write(level);            wnp.Write(vipLevel);            wnp.Write(icon);            wnp.Write(onLineType);            wnp.Write(isGive);		    
	    }
	}
