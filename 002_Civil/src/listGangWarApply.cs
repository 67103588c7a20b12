/*
 * Converts one five-field entry, a long gangId, two strings and two ints, between packet and
 * properties, with Read and Write sharing one order.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listGangWarApply:ProtocolBase
    {
                                                    public long gangId
                {
                    get;
                    set;
                }                                        public string gangName
                {
                    get;
                    set;
                }                                        public string leaderName
                {
                    get;
                    set;
                }                                        public int gangLevel
                {
                    get;
                    set;
                }                                        public int iconId
                {
                    get;
                    set;
                }                                
		/// <summary>
		/// Two strings are read back to back, so the end of gangName decides where leaderName
		/// starts and the end of leaderName decides where gangLevel starts.
		/// </summary>
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                gangId = rnp.ReadLong();            }            {                gangName = rnp.ReadString();            }            {                leaderName = rnp.ReadString();            }            {                gangLevel = rnp.ReadInt();            }            {                iconId = rnp.ReadInt();            }  		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            // Writes the fields in Read's order; gangLevel must come before iconId because both
            // are ints and a swap would exchange their values silently.
            wnp.Write(gangId);            wnp.Write(gangName);            wnp.Write(leaderName);            wnp.Write(gangLevel);            wnp.Write(iconId);	    
	    }
	}
