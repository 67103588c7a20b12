/*
 * Converts one four-field entry, three ints and a long cdTime, between packet and properties; Read
 * and Write share the same order so the entry round-trips unchanged.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listFuben:ProtocolBase
    {
                                                    public int id
                {
                    get;
                    set;
                }                                        public int leftCount
                {
                    get;
                    set;
                }                                        public int maxCount
                {
                    get;
                    set;
                }                                        public long cdTime
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// The three ints come before the long, so where cdTime is read from depends on all three
		/// being read as ints.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                id = rnp.ReadInt();            }            {                leftCount = rnp.ReadInt();            }            {                maxCount = rnp.ReadInt();            }            {                cdTime = rnp.ReadLong();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes in the order Read expects: id, leftCount, maxCount, then cdTime.
            wnp.Write(id);            wnp.Write(leftCount);            wnp.Write(maxCount);            wnp.Write(cdTime);		    
	    }
	}
