/*
 * Converts one five-field card entry, four ints followed by a byte cardQuality, between packet and
 * properties; Read and Write share one order and use no strings or counts.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listHistoryCard:ProtocolBase
    {
                                                    public int cardId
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
                }                                        public int att
                {
                    get;
                    set;
                }                                        public byte cardQuality
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// The four ints are read first in declaration order, then cardQuality as one byte, so it
		/// spans 0 to 255.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                cardId = rnp.ReadInt();            }            {                level = rnp.ReadInt();            }            {                hp = rnp.ReadInt();            }            {                att = rnp.ReadInt();            }            {                cardQuality = rnp.ReadByte();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes in Read's order; the four ints share a type, so swapping two here would
            // exchange their values on the reader with no error.
            wnp.Write(cardId);            wnp.Write(level);            wnp.Write(hp);            wnp.Write(att);            wnp.Write(cardQuality);		    
	    }
	}
