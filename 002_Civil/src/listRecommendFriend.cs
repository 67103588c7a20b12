/*
 * Converts one seven-field record between packet and properties. It matches the first seven fields
 * of listFriend in type and order but has no trailing isGive byte, so a listFriend payload read
 * through this type leaves one byte unread.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listRecommendFriend:ProtocolBase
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
                }                                
		/// <summary>
		/// Reads the fields in declaration order; level, vipLevel and onLineType are single bytes,
		/// so they span 0 to 255, and playerName's encoded length decides where rankId starts.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                playerId = rnp.ReadLong();            }            {                playerName = rnp.ReadString();            }            {                rankId = rnp.ReadInt();            }            {                level = rnp.ReadByte();            }            {                vipLevel = rnp.ReadByte();            }            {                icon = rnp.ReadInt();            }            {                onLineType = rnp.ReadByte();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes the fields in Read's order and ends at onLineType with nothing after it.
            wnp.Write(playerId);            wnp.Write(playerName);            wnp.Write(rankId);            wnp.Write(level);            wnp.Write(vipLevel);            wnp.Write(icon);            wnp.Write(onLineType);		    
	    }
	}
