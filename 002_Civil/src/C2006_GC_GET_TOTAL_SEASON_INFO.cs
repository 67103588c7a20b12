/*
 * Account-wide record message. It holds a status short followed by twelve ints: battle and win
 * counts, best score, best rank id and rank, card count, three-, six- and nine-win counts, most
 * wins, longest streak and current streak. There are no strings or lists, so every field has a
 * fixed width. Read and Write must walk the same order after the 2006/1032 header.
 */
using Net.Package;
	/// <summary>
	///返回玩家本账号历史战绩
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_GET_TOTAL_SEASON_INFO : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1032 = 20061032.
	    /// </summary>
	    public const int CmdKey = 20061032;

        public C2006_GC_GET_TOTAL_SEASON_INFO() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///比赛场数
		/// </summary>
        	public  int battleCount{get;set;}
        	

		/// <summary>
		///获胜场数
		/// </summary>
        	public  int winCount{get;set;}
        	

		/// <summary>
		///最大积分
		/// </summary>
        	public  int maxScore{get;set;}
        	

		/// <summary>
		///积分赛历史段位排名id
		/// </summary>
        	public  int maxRankId{get;set;}
        	

		/// <summary>
		///积分排名
		/// </summary>
        	public  int maxRank{get;set;}
        	

		/// <summary>
		///对局卡牌数
		/// </summary>
        	public  int cardCount{get;set;}
        	

		/// <summary>
		///三胜次数
		/// </summary>
        	public  int threeWinsCount{get;set;}
        	

		/// <summary>
		///六胜次数
		/// </summary>
        	public  int sixWinsCount{get;set;}
        	

		/// <summary>
		///九胜次数
		/// </summary>
        	public  int nineWinsCount{get;set;}
        	

		/// <summary>
		///最多胜场
		/// </summary>
        	public  int maxWins{get;set;}
        	

		/// <summary>
		///最大连胜场数
		/// </summary>
        	public  int maxShutDown{get;set;}
        	

		/// <summary>
		///当前连胜场数
		/// </summary>
        	public  int shutDownCount{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            // Discards the two header shorts without checking them.
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	// status is the only short here; every later field is an int.
            	this.status = rnp.ReadShort();
            	
            	this.battleCount = rnp.ReadInt();
            	
            	this.winCount = rnp.ReadInt();
            	
            	this.maxScore = rnp.ReadInt();
            	
            	this.maxRankId = rnp.ReadInt();
            	
            	this.maxRank = rnp.ReadInt();
            	
            	this.cardCount = rnp.ReadInt();
            	
            	this.threeWinsCount = rnp.ReadInt();
            	
            	this.sixWinsCount = rnp.ReadInt();
            	
            	this.nineWinsCount = rnp.ReadInt();
            	
            	this.maxWins = rnp.ReadInt();
            	
            	this.maxShutDown = rnp.ReadInt();
            	
            	// Last field, so Read stops right after it.
            	this.shutDownCount = rnp.ReadInt();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            // Header written first, so that Read's two discarding ReadShort calls stay matched.
            wnp.Write((short)2006);
            wnp.Write((short)1032);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((int)this.battleCount);
            	
            	wnp.Write((int)this.winCount);
            	
            	wnp.Write((int)this.maxScore);
            	
            	wnp.Write((int)this.maxRankId);
            	
            	wnp.Write((int)this.maxRank);
            	
            	wnp.Write((int)this.cardCount);
            	
            	wnp.Write((int)this.threeWinsCount);
            	
            	wnp.Write((int)this.sixWinsCount);
            	
            	wnp.Write((int)this.nineWinsCount);
            	
            	wnp.Write((int)this.maxWins);
            	
            	wnp.Write((int)this.maxShutDown);
            	
            	// Matches the last read in Read; a new field has to be appended to both methods in
            	// the same position.
            	wnp.Write((int)this.shutDownCount);
            
        }
    }
