/*
 * Season summary message. It holds a status, this season's match and win counts, win ratio, rank,
 * score, points gained and end time, the reward flag, last season's values, the gang icon and
 * name, and then an array of listSeasonRank entries. Read skips the two header shorts and assigns
 * the fields in wire order. Write emits the 2006/1030 header and the same fields in the same
 * order. Because the layout is positional, adding, removing or moving a field means changing both
 * methods at the same spot, or every later value is read from the wrong offset.
 */
using Net.Package;
	/// <summary>
	///返回玩家本赛季信息
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_GET_PLAYER_SEASON_INFO : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1030 = 20061030.
	    /// </summary>
	    public const int CmdKey = 20061030;

        public C2006_GC_GET_PLAYER_SEASON_INFO() { } 

		/// <summary>
		///状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///场次
		/// </summary>
        	public  int matchCount{get;set;}
        	

		/// <summary>
		///胜场
		/// </summary>
        	public  int winCount{get;set;}
        	

		/// <summary>
		///胜率
		/// </summary>
        	public  float winRatio{get;set;}
        	

		/// <summary>
		///排名
		/// </summary>
        	public  int rank{get;set;}
        	

		/// <summary>
		///分数
		/// </summary>
        	public  int score{get;set;}
        	

		/// <summary>
		///获得多少分
		/// </summary>
        	public  int addScore{get;set;}
        	

		/// <summary>
		///结束时间
		/// </summary>
        	public  long seasonEndTime{get;set;}
        	

		/// <summary>
		///是否领取奖励
		/// </summary>
        	public  int isHaveReward{get;set;}
        	

		/// <summary>
		///上赛季大段位领取
		/// </summary>
        	public  int lastBigRankId{get;set;}
        	

		/// <summary>
		///上赛季排名
		/// </summary>
        	public  int lastRank{get;set;}
        	

		/// <summary>
		///上赛季分数
		/// </summary>
        	public  int lastScore{get;set;}
        	

		/// <summary>
		///帮派icon
		/// </summary>
        	public  int gangIconId{get;set;}
        	

		/// <summary>
		///帮派名称
		/// </summary>
        	public  string gangName{get;set;}
        	

		/// <summary>
		///赛季排名信息
		/// </summary>
        	public  listSeasonRank[] seasonRankList{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            // Consumes the two header shorts that Write puts first, without comparing them to 2006
            // and 1030.
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	this.matchCount = rnp.ReadInt();
            	
            	this.winCount = rnp.ReadInt();
            	
            	// winRatio comes off the stream as a float; nothing here derives it from winCount
            	// and matchCount.
            	this.winRatio = rnp.ReadFloat();
            	
            	this.rank = rnp.ReadInt();
            	
            	this.score = rnp.ReadInt();
            	
            	this.addScore = rnp.ReadInt();
            	
            	// An eight-byte field sits between ints here, so changing its width shifts every
            	// field after it.
            	this.seasonEndTime = rnp.ReadLong();
            	
            	this.isHaveReward = rnp.ReadInt();
            	
            	this.lastBigRankId = rnp.ReadInt();
            	
            	this.lastRank = rnp.ReadInt();
            	
            	this.lastScore = rnp.ReadInt();
            	
            	this.gangIconId = rnp.ReadInt();
            	
            	// The string is variable length, so the list count after it can only be found once
            	// the string has been read in full.
            	this.gangName = rnp.ReadString();
            	
            
				// Short count prefix. A count of 0 gives an empty array, so seasonRankList is
				// never null after Read.
				int seasonRankListLength = rnp.ReadShort();
				this.seasonRankList = new listSeasonRank[seasonRankListLength];
				for(int seasonRankListIndex = 0; seasonRankListIndex < seasonRankListLength; ++seasonRankListIndex)
				{
					this.seasonRankList[seasonRankListIndex] = new listSeasonRank();
					this.seasonRankList[seasonRankListIndex].Read(rnp);
				}
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1030);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((int)this.matchCount);
            	
            	wnp.Write((int)this.winCount);
            	
            	wnp.Write((float)this.winRatio);
            	
            	wnp.Write((int)this.rank);
            	
            	wnp.Write((int)this.score);
            	
            	wnp.Write((int)this.addScore);
            	
            	wnp.Write((long)this.seasonEndTime);
            	
            	wnp.Write((int)this.isHaveReward);
            	
            	wnp.Write((int)this.lastBigRankId);
            	
            	wnp.Write((int)this.lastRank);
            	
            	wnp.Write((int)this.lastScore);
            	
            	wnp.Write((int)this.gangIconId);
            	
            	wnp.Write((string)this.gangName);
            	
            	// A null list is sent as count 0. Each element must be non-null, and the count
            	// must fit in a short, that is at most 32767.
            	int seasonRankListLength = this.seasonRankList == null ? 0 : this.seasonRankList.Length;
				wnp.Write((short)seasonRankListLength);
				for(int seasonRankListIndex = 0; seasonRankListIndex < seasonRankListLength; ++seasonRankListIndex)
				{
					this.seasonRankList[seasonRankListIndex].Write(wnp);
				}
            
        }
    }
