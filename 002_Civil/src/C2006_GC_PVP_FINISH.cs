/*
 * Score result after a match. It holds a status, a score-limit flag, the base score, the
 * streak-ending threshold and its bonus, this match's wins and their bonus, the change applied,
 * the running total and the tier cap. After the 2006/1024 header, Read and Write both use one
 * fixed sequence: a short followed by nine ints.
 */
using Net.Package;
	/// <summary>
	///玩家得分初始化后信息
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_PVP_FINISH : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1024 = 20061024.
	    /// </summary>
	    public const int CmdKey = 20061024;

        public C2006_GC_PVP_FINISH() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///是否达到积分上限
		/// </summary>
        	public  int isScoreLimit{get;set;}
        	

		/// <summary>
		///基础分
		/// </summary>
        	public  int baseScore{get;set;}
        	

		/// <summary>
		///终结连胜所需的最小场次
		/// </summary>
        	public  int shutDownWins{get;set;}
        	

		/// <summary>
		///终结连胜的加分
		/// </summary>
        	public  int shutDownScore{get;set;}
        	

		/// <summary>
		///本局获胜次数
		/// </summary>
        	public  int wins{get;set;}
        	

		/// <summary>
		///本局获胜次数加分
		/// </summary>
        	public  int winsScore{get;set;}
        	

		/// <summary>
		///本次加减分
		/// </summary>
        	public  int addScore{get;set;}
        	

		/// <summary>
		///累计分数
		/// </summary>
        	public  int totalScore{get;set;}
        	

		/// <summary>
		///段位上限
		/// </summary>
        	public  int maxScore{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            // Skips the header shorts written by Write.
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	// A flag carried as a full int rather than a byte or bool, so its width must stay
            	// 4 bytes on both sides.
            	this.isScoreLimit = rnp.ReadInt();
            	
            	this.baseScore = rnp.ReadInt();
            	
            	this.shutDownWins = rnp.ReadInt();
            	
            	this.shutDownScore = rnp.ReadInt();
            	
            	this.wins = rnp.ReadInt();
            	
            	this.winsScore = rnp.ReadInt();
            	
            	// addScore is taken as sent; nothing here computes it from baseScore, winsScore or
            	// shutDownScore.
            	this.addScore = rnp.ReadInt();
            	
            	// totalScore is also taken as sent rather than added up here.
            	this.totalScore = rnp.ReadInt();
            	
            	this.maxScore = rnp.ReadInt();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            // Same header order Read expects to discard, followed by the fields in Read's order.
            wnp.Write((short)2006);
            wnp.Write((short)1024);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((int)this.isScoreLimit);
            	
            	wnp.Write((int)this.baseScore);
            	
            	wnp.Write((int)this.shutDownWins);
            	
            	wnp.Write((int)this.shutDownScore);
            	
            	wnp.Write((int)this.wins);
            	
            	wnp.Write((int)this.winsScore);
            	
            	wnp.Write((int)this.addScore);
            	
            	wnp.Write((int)this.totalScore);
            	
            	wnp.Write((int)this.maxScore);
            
        }
    }
