/*
 * Carries one int id: Read takes a single int from the packet and Write sends the same int, so the
 * record is one field wide and round-trips unchanged.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listFriendGiveId:ProtocolBase
    {
                                                    public int id
                {
                    get;
                    set;
                }                                
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                id = rnp.ReadInt();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            wnp.Write(id);		    
	    }
	}
