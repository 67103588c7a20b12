/*
 * Converts one entry of five fields, two of them longs and one a string, between packet and
 * properties; Read and Write use one order, so a Write followed by a Read gives back identical
 * values.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listFriendGiveRation:ProtocolBase
    {
                                                    public int id
                {
                    get;
                    set;
                }                                        public long frinedId
                {
                    get;
                    set;
                }                                        public int iconId
                {
                    get;
                    set;
                }                                        public string name
                {
                    get;
                    set;
                }                                        public long time
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// frinedId and time are read as longs, so both keep full 64-bit values; the order id,
		/// frinedId, iconId, name, time must match Write.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                id = rnp.ReadInt();            }            {                frinedId = rnp.ReadLong();            }            {                iconId = rnp.ReadInt();            }            {                name = rnp.ReadString();            }            {                time = rnp.ReadLong();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Emits the fields in the exact order Read takes them; moving name earlier would shift
            // where the reader looks for both longs.
            wnp.Write(id);            wnp.Write(frinedId);            wnp.Write(iconId);            wnp.Write(name);            wnp.Write(time);		    
	    }
	}
