/*
 * Carries a single short goods id: Read pulls one short from the packet into goodsId and Write
 * pushes the same short back, so the record is exactly one field wide on the wire.
 */
using Net.Package;
using UnityEngine;
    [CustomLuaClass]
	[System.Reflection.Obfuscation(Exclude = true)]
    public class gangListGoods:ProtocolBase
    {
                                                    public short goodsId
                {
                    get;
                    set;
                }                                
		[DoNotToLua]
	    public override void Read(ReadNetPacket rnp)
	    {
            {                goodsId = rnp.ReadShort();            }		    
	    }
		
		[DoNotToLua]
	    public override void Write(WriteNetPacket wnp)
	    {
            wnp.Write(goodsId);		    
	    }
	}
