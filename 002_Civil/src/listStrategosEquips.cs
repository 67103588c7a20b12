/*
 * Converts one equipment entry, two ints and two bytes, between packet and properties;
 * listFriendStrategos holds a counted list of these and calls Read or Write on each.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listStrategosEquips:ProtocolBase
    {
                                                    public int itemId
                {
                    get;
                    set;
                }                                        public int itemModelId
                {
                    get;
                    set;
                }                                        public byte quality
                {
                    get;
                    set;
                }                                        public byte type
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// Reads the two ints first, then quality and type as single bytes, so both span 0 to 255.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                itemId = rnp.ReadInt();            }            {                itemModelId = rnp.ReadInt();            }            {                quality = rnp.ReadByte();            }            {                type = rnp.ReadByte();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes in Read's order; the entry holds no strings or counts, so its layout is the
            // same every time.
            wnp.Write(itemId);            wnp.Write(itemModelId);            wnp.Write(quality);            wnp.Write(type);		    
	    }
	}
