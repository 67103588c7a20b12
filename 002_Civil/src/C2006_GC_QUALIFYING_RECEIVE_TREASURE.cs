/*
 * Reply to the box claim. It holds status, id, a one-byte treasureType, nextWinNum, cbResetTime
 * and then an array of RewardList entries. Read skips the 2006/1012 header and fills these in
 * order. Write emits the same sequence with a short count before the rewards.
 */
using Net.Package;
	/// <summary>
	///领取宝箱返回
	/// </summary>
	[System.Reflection.ObfuscationAttribute(Exclude = true)]
    [CustomLuaClassAttribute]
    public class C2006_GC_QUALIFYING_RECEIVE_TREASURE : ProtocolBase
    {
	
	    /// <summary>
	    /// Joins the header shorts: 2006 * 10000 + 1012 = 20061012.
	    /// </summary>
	    public const int CmdKey = 20061012;

        public C2006_GC_QUALIFYING_RECEIVE_TREASURE() { } 

		/// <summary>
		///处理状态
		///0、成功；
		///1、失败
		/// </summary>
        	public  short status{get;set;}
        	

        	/// <summary>
        	/// Read as an int, the same width as the id in the 1011 request.
        	/// </summary>
        	public  int id{get;set;}
        	

        	/// <summary>
        	/// The only byte-width field in this message.
        	/// </summary>
        	public  byte treasureType{get;set;}
        	

        	public  int nextWinNum{get;set;}
        	

		/// <summary>
		///点券宝箱最近重置时间
		/// </summary>
        	public  long cbResetTime{get;set;}
        	

        	public  RewardList[] rewardList{get;set;}
        	
        // read from ByteStream to object
        [DoNotToLua]
        public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort(); rnp.ReadShort(); 
            
            	this.status = rnp.ReadShort();
            	
            	this.id = rnp.ReadInt();
            	
            	// Reads exactly one byte, so Write must keep the byte cast.
            	this.treasureType = rnp.ReadByte();
            	
            	this.nextWinNum = rnp.ReadInt();
            	
            	this.cbResetTime = rnp.ReadLong();
            	
            
				// A short count of 0 gives an empty rewardList, not null.
				int rewardListLength = rnp.ReadShort();
				this.rewardList = new RewardList[rewardListLength];
				for(int rewardListIndex = 0; rewardListIndex < rewardListLength; ++rewardListIndex)
				{
					this.rewardList[rewardListIndex] = new RewardList();
					this.rewardList[rewardListIndex].Read(rnp);
				}
            
        }

        // write from object to ByteStream
        [DoNotToLua]
        public override void Write(WriteNetPacket wnp)
        {
            wnp.Write((short)2006);
            wnp.Write((short)1012);
            
            	wnp.Write((short)this.status);
            	
            	wnp.Write((int)this.id);
            	
            	wnp.Write((byte)this.treasureType);
            	
            	wnp.Write((int)this.nextWinNum);
            	
            	wnp.Write((long)this.cbResetTime);
            	// A null list goes out as count 0. Entries must be non-null, and there can be at
            	// most 32767 of them.
            	int rewardListLength = this.rewardList == null ? 0 : this.rewardList.Length;
				wnp.Write((short)rewardListLength);
				for(int rewardListIndex = 0; rewardListIndex < rewardListLength; ++rewardListIndex)
				{
					this.rewardList[rewardListIndex].Write(wnp);
				}
            
        }
    }
