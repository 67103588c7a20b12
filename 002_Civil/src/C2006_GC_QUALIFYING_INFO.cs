/*
 * Main qualifying screen message. Scalars are interleaved with four length-prefixed arrays: wood
 * entries after the wood times, win-streak entries after cwtbResetTime and nextWinNum, gold
 * entries after the gold counters and the goldReset string, and cb reset entries last, after
 * cbResetTime. Read skips the 2006/1002 header and fills fields in that exact order. Write emits
 * the header and then the same sequence. Each array is written as a short count followed by its
 * elements' own Write output, so the element types define part of this layout too.
 */
using Net.Package;
	/// <summary>
	///请求晋级赛界面返回信息
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_QUALIFYING_INFO : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1002 = 20061002.
	    /// </summary>
	    public const int CmdKey = 20061002;

        public C2006_GC_QUALIFYING_INFO() { } 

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
		///历史最高排名
		/// </summary>
        	public  int maxRankId{get;set;}
        	

		/// <summary>
		///木质宝箱冷却时间
		/// </summary>
        	public  long woodCDTime{get;set;}
        	

		/// <summary>
		///木质宝箱重置时间
		/// </summary>
        	public  long woodResetTime{get;set;}
			

        	/// <summary>
        	/// Filled by Read from a short count and then one listWood per entry.
        	/// </summary>
        	public  listWood[] woodList{get;set;}
        	

        	/// <summary>
        	/// Read after woodList, not beside the other time fields.
        	/// </summary>
        	public  long cwtbResetTime{get;set;}
        	

        	/// <summary>
        	/// Sent before cwtbList, while curWinNum comes after that list.
        	/// </summary>
        	public  int nextWinNum{get;set;}
			

        	/// <summary>
        	/// Length-prefixed array of listCwtb entries.
        	/// </summary>
        	public  listCwtb[] cwtbList{get;set;}
        	

		/// <summary>
		///当前胜利次数
		/// </summary>
        	public  int curWinNum{get;set;}
        	

		/// <summary>
		///当前段位的胜利次数
		/// </summary>
        	public  int goldWinNum{get;set;}
        	

		/// <summary>
		///当前段位需要的最大胜利次数
		/// </summary>
        	public  int goldMaxWinNum{get;set;}
        	

        	public  int goldGainNum{get;set;}
        	

        	public  int goldMaxGainNum{get;set;}
        	

        	/// <summary>
        	/// Carried as a full int.
        	/// </summary>
        	public  int isGoldPeriodTime{get;set;}
        	

		/// <summary>
		///整个宝箱重置時間
		/// </summary>
        	public  string goldReset{get;set;}
			

        	/// <summary>
        	/// Read after the goldReset string.
        	/// </summary>
        	public  listGold[] goldList{get;set;}
        	

		/// <summary>
		///点券宝箱最近重置时间
		/// </summary>
        	public  long cbResetTime{get;set;}
			

        	/// <summary>
        	/// The final field on the wire.
        	/// </summary>
        	public  listCbReset[] cbResetList{get;set;}
        	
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
            	
            	this.maxRankId = rnp.ReadInt();
            	
            	this.woodCDTime = rnp.ReadLong();
            	
            	this.woodResetTime = rnp.ReadLong();
            	
            
				// A short count of 0 gives an empty array, so woodList is never null after Read.
				int woodListLength = rnp.ReadShort();
				this.woodList = new listWood[woodListLength];
				for(int woodListIndex = 0; woodListIndex < woodListLength; ++woodListIndex)
				{
					this.woodList[woodListIndex] = new listWood();
					this.woodList[woodListIndex].Read(rnp);
				}
            	// Must be read only after every woodList entry has consumed its bytes.
            	this.cwtbResetTime = rnp.ReadLong();
            	
            	this.nextWinNum = rnp.ReadInt();
            	
            
				// Same count-then-elements pattern as woodList.
				int cwtbListLength = rnp.ReadShort();
				this.cwtbList = new listCwtb[cwtbListLength];
				for(int cwtbListIndex = 0; cwtbListIndex < cwtbListLength; ++cwtbListIndex)
				{
					this.cwtbList[cwtbListIndex] = new listCwtb();
					this.cwtbList[cwtbListIndex].Read(rnp);
				}
            	// curWinNum comes after the cwtb list, not next to nextWinNum.
            	this.curWinNum = rnp.ReadInt();
            	
            	this.goldWinNum = rnp.ReadInt();
            	
            	this.goldMaxWinNum = rnp.ReadInt();
            	
            	this.goldGainNum = rnp.ReadInt();
            	
            	this.goldMaxGainNum = rnp.ReadInt();
            	
            	this.isGoldPeriodTime = rnp.ReadInt();
            	
            	// A variable-length string, so goldList's count is found only after it.
            	this.goldReset = rnp.ReadString();
            	
            
				// Count prefix for the gold entries.
				int goldListLength = rnp.ReadShort();
				this.goldList = new listGold[goldListLength];
				for(int goldListIndex = 0; goldListIndex < goldListLength; ++goldListIndex)
				{
					this.goldList[goldListIndex] = new listGold();
					this.goldList[goldListIndex].Read(rnp);
				}
            	// Follows the whole goldList.
            	this.cbResetTime = rnp.ReadLong();
            	
            
				// The last array, which closes the message.
				int cbResetListLength = rnp.ReadShort();
				this.cbResetList = new listCbReset[cbResetListLength];
				for(int cbResetListIndex = 0; cbResetListIndex < cbResetListLength; ++cbResetListIndex)
				{
					this.cbResetList[cbResetListIndex] = new listCbReset();
					this.cbResetList[cbResetListIndex].Read(rnp);
				}
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            // Writes the header first, matching Read's skip.
            wnp.Write((short)2006);
            wnp.Write((short)1002);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((int)this.score);
            	
            	wnp.Write((int)this.rank);
            	
            	wnp.Write((int)this.wins);
            	
            	wnp.Write((int)this.maxRankId);
            	
            	wnp.Write((long)this.woodCDTime);
            	
            	wnp.Write((long)this.woodResetTime);
            	
            	// A null list is sent as count 0. Each element must be non-null, and the count
            	// must fit in a short.
            	int woodListLength = this.woodList == null ? 0 : this.woodList.Length;
				wnp.Write((short)woodListLength);
				for(int woodListIndex = 0; woodListIndex < woodListLength; ++woodListIndex)
				{
					this.woodList[woodListIndex].Write(wnp);
				}
            	wnp.Write((long)this.cwtbResetTime);
            	
            	wnp.Write((int)this.nextWinNum);
            	
            	// The same null-to-zero rule as woodList.
            	int cwtbListLength = this.cwtbList == null ? 0 : this.cwtbList.Length;
				wnp.Write((short)cwtbListLength);
				for(int cwtbListIndex = 0; cwtbListIndex < cwtbListLength; ++cwtbListIndex)
				{
					this.cwtbList[cwtbListIndex].Write(wnp);
				}
            	wnp.Write((int)this.curWinNum);
            	
            	wnp.Write((int)this.goldWinNum);
            	
            	wnp.Write((int)this.goldMaxWinNum);
            	
            	wnp.Write((int)this.goldGainNum);
            	
            	wnp.Write((int)this.goldMaxGainNum);
            	
            	wnp.Write((int)this.isGoldPeriodTime);
            	
            	// The string goes before goldList, as Read expects.
            	wnp.Write((string)this.goldReset);
            	
            	// Same rules for goldList.
            	int goldListLength = this.goldList == null ? 0 : this.goldList.Length;
				wnp.Write((short)goldListLength);
				for(int goldListIndex = 0; goldListIndex < goldListLength; ++goldListIndex)
				{
					this.goldList[goldListIndex].Write(wnp);
				}
            	// The long comes before the last list's count.
            	wnp.Write((long)this.cbResetTime);
            	// A null cbResetList is written as count 0.
            	int cbResetListLength = this.cbResetList == null ? 0 : this.cbResetList.Length;
				wnp.Write((short)cbResetListLength);
				for(int cbResetListIndex = 0; cbResetListIndex < cbResetListLength; ++cbResetListIndex)
				{
					this.cbResetList[cbResetListIndex].Write(wnp);
				}
            
        }
    }
