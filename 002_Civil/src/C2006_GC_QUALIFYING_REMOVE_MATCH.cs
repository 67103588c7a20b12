using Net.Package;
	/// <summary>
	///中断晋级赛匹配消息返回成功
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_QUALIFYING_REMOVE_MATCH : ProtocolBase
    {
	
	    /// <summary>
	    /// 2006 * 10000 + 1008.
	    /// </summary>
	    public const int CmdKey = 20061008;

        public C2006_GC_QUALIFYING_REMOVE_MATCH() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            // Skip the header; the body is only the status short.
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1008);
            
            	wnp.Write((short)this.status);
            
        }
    }
