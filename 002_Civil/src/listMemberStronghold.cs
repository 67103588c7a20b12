/*
 * Carries one int strongholdId; it is the element type of the counted lists in listApply and
 * listMember, which create an instance per entry and call its Read or Write.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class listMemberStronghold:ProtocolBase
    {
                                                    public int strongholdId
                {
                    get;
                    set;
                }                                
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                strongholdId = rnp.ReadInt();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            wnp.Write(strongholdId);		    
	    }
	}
