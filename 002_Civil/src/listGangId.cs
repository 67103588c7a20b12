/*
 * Carries a single long gangId: Read takes one long from the packet and Write sends it back, so
 * the record is one field wide and round-trips unchanged.
 */
using Net.Package;
using UnityEngine;
    [System.Reflection.Obfuscation(Exclude = true)]
    [CustomLuaClass]
	public class listGangId:ProtocolBase
    {
                                                    public long gangId
                {
                    get;
                    set;
                }                                
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                gangId = rnp.ReadLong();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            wnp.Write(gangId);		    
	    }
	}
