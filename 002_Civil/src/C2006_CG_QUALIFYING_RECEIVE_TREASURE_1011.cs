/*
 * Builds the request that sends one box id. Write emits the 2006 and 1011 header shorts and then
 * id as a 32-bit int. Read follows the same order: it skips the header and reads id.
 */
using Net.Package;

/// <summary>
///领取宝箱
/// </summary>
	[CustomLuaClassAttribute]
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    public class C2006_CG_QUALIFYING_RECEIVE_TREASURE_1011 : ProtocolBase
    {

        public C2006_CG_QUALIFYING_RECEIVE_TREASURE_1011() { }

        	public  int id{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.id = rnp.ReadInt();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1011);
            
            	// id is the only payload, so it must stay an int on both sides for Read to line
            	// up.
            	wnp.Write((int)this.id);
            
        }
    }
