/*
 * Converts one four-field entry, a long id, a name string, an int icon and a long createTime,
 * between packet and properties, with Read and Write sharing one order so it round-trips
 * unchanged.
 */
using Net.Package;
using UnityEngine;
    [System.Reflection.Obfuscation(Exclude = true)]
    [CustomLuaClass]
	public class listFriendMsg:ProtocolBase
    {
                                                    public long playerId
                {
                    get;
                    set;
                }                                        public string playerName
                {
                    get;
                    set;
                }                                        public int icon
                {
                    get;
                    set;
                }                                        public long createTime
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// The string sits second, between two fixed-width values, so its encoded length decides
		/// where icon and createTime start on the reader.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                playerId = rnp.ReadLong();            }            {                playerName = rnp.ReadString();            }            {                icon = rnp.ReadInt();            }            {                createTime = rnp.ReadLong();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes in the order Read consumes: long, string, int, long.
            wnp.Write(playerId);            wnp.Write(playerName);            wnp.Write(icon);            wnp.Write(createTime);		    
	    }
	}
