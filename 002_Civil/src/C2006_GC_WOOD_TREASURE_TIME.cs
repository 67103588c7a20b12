/*
 * Carries status and the two wood box times. Read skips the 2006/1027 header and reads a short and
 * two longs. Write writes them in the same order, so woodCDTime always comes before woodResetTime.
 */
using Net.Package;
	/// <summary>
	///请求晋级赛木质宝箱时间
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_WOOD_TREASURE_TIME : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1027 = 20061027.
	    /// </summary>
	    public const int CmdKey = 20061027;

        public C2006_GC_WOOD_TREASURE_TIME() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///木质宝箱冷却时间
		/// </summary>
        	public  long woodCDTime{get;set;}
        	

		/// <summary>
		///木质宝箱重置时间
		/// </summary>
        	public  long woodResetTime{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	// Two longs of the same type sit back to back, so a swap would go unnoticed.
            	this.woodCDTime = rnp.ReadLong();
            	
            	// The final read in this message.
            	this.woodResetTime = rnp.ReadLong();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1027);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((long)this.woodCDTime);
            	
            	wnp.Write((long)this.woodResetTime);
            
        }
    }
