/*
 * Match-found message. It holds status, battle type, the opponent's name, icon, rank id, sword
 * count, rank value, robot flag and level, and finally a server name. Two strings bracket the
 * fixed-width ints, so the ints can only be located after playerName has been read. Read and Write
 * keep the same order after the 2006/1010 header.
 */
using Net.Package;
	/// <summary>
	///返回匹配到的玩家信息
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_QUALIFYING_OPPONENT : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1010 = 20061010.
	    /// </summary>
	    public const int CmdKey = 20061010;

        public C2006_GC_QUALIFYING_OPPONENT() { } 

		/// <summary>
		///处理状态
		///0、匹配成功；
		///1、匹配失败
		/// </summary>
        	public  short status{get;set;}
        	

		/// <summary>
		///状态1匹配1V1 2匹配2V2
		/// </summary>
        	public  int battleType{get;set;}
        	

        	/// <summary>
        	/// The first variable-length field.
        	/// </summary>
        	public  string playerName{get;set;}
        	

		/// <summary>
		///头像
		/// </summary>
        	public  int icon{get;set;}
        	

		/// <summary>
		///排名Id
		/// </summary>
        	public  int rankId{get;set;}
        	

		/// <summary>
		///剑数量
		/// </summary>
        	public  int sword{get;set;}
        	

		/// <summary>
		///排行数值
		/// </summary>
        	public  int rank{get;set;}
        	

		/// <summary>
		///是否机器人
		/// </summary>
        	public  int isRobot{get;set;}
        	

		/// <summary>
		///等级
		/// </summary>
        	public  int level{get;set;}
        	

		/// <summary>
		///服务器名字
		/// </summary>
        	public  string serverName{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            // Discards the header shorts.
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	// Comment values 1 and 2 come through as a plain int, with no checking here.
            	this.battleType = rnp.ReadInt();
            	
            	// Must be fully read before icon and the later ints can be reached.
            	this.playerName = rnp.ReadString();
            	
            	this.icon = rnp.ReadInt();
            	
            	this.rankId = rnp.ReadInt();
            	
            	this.sword = rnp.ReadInt();
            	
            	this.rank = rnp.ReadInt();
            	
            	// A flag carried as a full int.
            	this.isRobot = rnp.ReadInt();
            	
            	this.level = rnp.ReadInt();
            	
            	// The trailing string, which ends Read.
            	this.serverName = rnp.ReadString();
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            // Header first, then fields in Read's order, both strings included.
            wnp.Write((short)2006);
            wnp.Write((short)1010);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((int)this.battleType);
            	
            	wnp.Write((string)this.playerName);
            	
            	wnp.Write((int)this.icon);
            	
            	wnp.Write((int)this.rankId);
            	
            	wnp.Write((int)this.sword);
            	
            	wnp.Write((int)this.rank);
            	
            	wnp.Write((int)this.isRobot);
            	
            	wnp.Write((int)this.level);
            	
            	wnp.Write((string)this.serverName);
            
        }
    }
