using Net.Package;
	/// <summary>
	///改变晋级赛状态返回
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_QUALIFYING_STATE : ProtocolBase
    {
	
	    /// <summary>
	    /// 2006 * 10000 + 1004, matching the sub-code written in Write.
	    /// </summary>
	    public const int CmdKey = 20061004;

        public C2006_GC_QUALIFYING_STATE() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///状态
		///0:空闲
		///1:在线匹配
		/// </summary>
        	public  byte state{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            // Skip the header, then read status and a single-byte state.
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	// state is one byte on the wire, unlike status, which is two; both sides must keep
            	// these widths.
            	this.state = rnp.ReadByte();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1004);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((byte)this.state);
            
        }
    }
