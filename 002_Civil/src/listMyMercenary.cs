/*
 * Converts one seven-int entry between packet and properties; every field is an int, so Read and
 * Write move seven values of one width in one fixed order.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listMyMercenary:ProtocolBase
    {
                                                    public int index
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
                }                                        public int holdTime
                {
                    get;
                    set;
                }                                        public int rentGangCoin
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// Reads index, cardId, quality, star, grade, holdTime and rentGangCoin in declaration
		/// order; since all share one type, the order alone tells them apart.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                index = rnp.ReadInt();            }            {                cardId = rnp.ReadInt();            }            {                quality = rnp.ReadInt();            }            {                star = rnp.ReadInt();            }            {                grade = rnp.ReadInt();            }            {                holdTime = rnp.ReadInt();            }            {                rentGangCoin = rnp.ReadInt();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes the same seven ints in Read's order; any swap here would go unnoticed at run
            // time and hand the reader each value under the wrong name, for example quality
            // landing in star.
            wnp.Write(index);            wnp.Write(cardId);            wnp.Write(quality);            wnp.Write(star);            wnp.Write(grade);            wnp.Write(holdTime);            wnp.Write(rentGangCoin);		    
	    }
	}
