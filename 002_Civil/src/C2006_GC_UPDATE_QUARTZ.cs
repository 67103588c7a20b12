/*
 * Reply with status, cbResetTime and id. Read skips the 2006/1026 header, then reads a short, a
 * long and an int. Write emits them in that same order.
 */
using Net.Package;
	/// <summary>
	///回应请求晋级赛点券宝箱数据
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_UPDATE_QUARTZ : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1026 = 20061026.
	    /// </summary>
	    public const int CmdKey = 20061026;

        public C2006_GC_UPDATE_QUARTZ() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///点券宝箱最近重置时间
		/// </summary>
        	public  long cbResetTime{get;set;}
        	

		/// <summary>
		///此次配置最后一次的id
		/// </summary>
        	public  int id{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	// An eight-byte read, placed between status and id.
            	this.cbResetTime = rnp.ReadLong();
            	
            	// The last field, so Read stops after it.
            	this.id = rnp.ReadInt();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1026);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((long)this.cbResetTime);
            	
            	wnp.Write((int)this.id);
            
        }
    }
