/*
 * Carries a status short and one 64-bit reset time. Write emits the 2006/1028 header, then status,
 * then cwtbResetTime. Read skips the header and reads the same two fields in that order.
 */
using Net.Package;
	/// <summary>
	///请求晋级赛连胜宝箱时间
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_C_WIN_TREASURE_TIME : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1028 = 20061028.
	    /// </summary>
	    public const int CmdKey = 20061028;

        public C2006_GC_C_WIN_TREASURE_TIME() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///连胜宝箱重置时间
		/// </summary>
        	public  long cwtbResetTime{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	// Read as a long, so Write must keep the long cast for the two sides to agree on
            	// width.
            	this.cwtbResetTime = rnp.ReadLong();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1028);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((long)this.cwtbResetTime);
            
        }
    }
