/*
 * Converts one seven-field entry, five ints, a player name string and a byte flag, between packet
 * and properties; Read and Write share one order, so a written entry reads back identically.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listGangMercenary:ProtocolBase
    {
                                                    public int id
                {
                    get;
                    set;
                }                                        public int cardId
                {
                    get;
                    set;
                }                                        public int quality
                {
                    get;
                    set;
                }                                        public int star
                {
                    get;
                    set;
                }                                        public int grade
                {
                    get;
                    set;
                }                                        public string playerName
                {
                    get;
                    set;
                }                                        public byte isRent
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// The five ints come first, then playerName, then isRent as a single byte, so isRent only
		/// spans 0 to 255 and its position depends on the string's encoded length.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                id = rnp.ReadInt();            }            {                cardId = rnp.ReadInt();            }            {                quality = rnp.ReadInt();            }            {                star = rnp.ReadInt();            }            {                grade = rnp.ReadInt();            }            {                playerName = rnp.ReadString();            }            {                isRent = rnp.ReadByte();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes the same seven fields in Read's order; because the ints share a type,
            // swapping two of them here would exchange their values on the reader without any
            // error.
            wnp.Write(id);            wnp.Write(cardId);            wnp.Write(quality);            wnp.Write(star);            wnp.Write(grade);            wnp.Write(playerName);            wnp.Write(isRent);		    
	    }
	}
