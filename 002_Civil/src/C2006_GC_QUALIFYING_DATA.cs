/*
 * Qualifying summary message. It holds status, score, rank and wins, the wood box cool-down and
 * reset times, win-streak counts and reset time, gold-tier counters, cbResetTime and id. All
 * fields are fixed width: one short, four longs and eleven ints. Read and Write walk them in the
 * same order after the 2006/1022 header. It shares field names with C2006_GC_QUALIFYING_INFO but
 * uses a different order and has no lists or strings, so neither layout can be parsed with the
 * other's code.
 */
using Net.Package;
	/// <summary>
	///返回数据组成的msg
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_QUALIFYING_DATA : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1022 = 20061022.
	    /// </summary>
	    public const int CmdKey = 20061022;

        public C2006_GC_QUALIFYING_DATA() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///当前分数
		/// </summary>
        	public  int score{get;set;}
        	

		/// <summary>
		///排名
		/// </summary>
        	public  int rank{get;set;}
        	

		/// <summary>
		///胜利次数
		/// </summary>
        	public  int wins{get;set;}
        	

		/// <summary>
		///木质宝箱冷却时间
		/// </summary>
        	public  long woodCDTime{get;set;}
        	

		/// <summary>
		///木质宝箱重置时间
		/// </summary>
        	public  long woodResetTime{get;set;}
        	

		/// <summary>
		///当前胜利次数
		/// </summary>
        	public  int curWinNum{get;set;}
        	

        	/// <summary>
        	/// Sent as an int straight after curWinNum.
        	/// </summary>
        	public  int nextWinNum{get;set;}
        	

		/// <summary>
		///连胜宝箱重置时间
		/// </summary>
        	public  long cwtbResetTime{get;set;}
        	

		/// <summary>
		///当前段位的胜利次数
		/// </summary>
        	public  int goldWinNum{get;set;}
        	

		/// <summary>
		///当前段位需要的最大胜利次数
		/// </summary>
        	public  int goldMaxWinNum{get;set;}
        	

        	/// <summary>
        	/// An int that follows goldMaxWinNum on the wire.
        	/// </summary>
        	public  int goldGainNum{get;set;}
        	

        	public  int goldMaxGainNum{get;set;}
        	

        	/// <summary>
        	/// Carried as a full int, not a byte.
        	/// </summary>
        	public  int isGoldPeriodTime{get;set;}
        	

        	/// <summary>
        	/// The fourth long in the layout, read after isGoldPeriodTime.
        	/// </summary>
        	public  long cbResetTime{get;set;}
        	

        	/// <summary>
        	/// Last field on the wire.
        	/// </summary>
        	public  int id{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            // Discards the two header shorts.
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	this.score = rnp.ReadInt();
            	
            	this.rank = rnp.ReadInt();
            	
            	this.wins = rnp.ReadInt();
            	
            	// The two wood times are consecutive longs, so swapping them would swap their
            	// values without any error.
            	this.woodCDTime = rnp.ReadLong();
            	
            	this.woodResetTime = rnp.ReadLong();
            	
            	this.curWinNum = rnp.ReadInt();
            	
            	this.nextWinNum = rnp.ReadInt();
            	
            	this.cwtbResetTime = rnp.ReadLong();
            	
            	this.goldWinNum = rnp.ReadInt();
            	
            	this.goldMaxWinNum = rnp.ReadInt();
            	
            	this.goldGainNum = rnp.ReadInt();
            	
            	this.goldMaxGainNum = rnp.ReadInt();
            	
            	this.isGoldPeriodTime = rnp.ReadInt();
            	
            	this.cbResetTime = rnp.ReadLong();
            	
            	// Read ends here, so nothing after id is consumed.
            	this.id = rnp.ReadInt();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            // Writes the header and then the fields in Read's order.
            wnp.Write((short)2006);
            wnp.Write((short)1022);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((int)this.score);
            	
            	wnp.Write((int)this.rank);
            	
            	wnp.Write((int)this.wins);
            	
            	wnp.Write((long)this.woodCDTime);
            	
            	wnp.Write((long)this.woodResetTime);
            	
            	wnp.Write((int)this.curWinNum);
            	
            	wnp.Write((int)this.nextWinNum);
            	
            	wnp.Write((long)this.cwtbResetTime);
            	
            	wnp.Write((int)this.goldWinNum);
            	
            	wnp.Write((int)this.goldMaxWinNum);
            	
            	wnp.Write((int)this.goldGainNum);
            	
            	wnp.Write((int)this.goldMaxGainNum);
            	
            	wnp.Write((int)this.isGoldPeriodTime);
            	
            	wnp.Write((long)this.cbResetTime);
            	
            	// Pairs with the final ReadInt in Read.
            	wnp.Write((int)this.id);
            
        }
    }
