/*
 * Defines the wire messages of module 2062 for guild-war applications, attack info and scene
 * entry, using the same framing as the other modules. Write emits the 16-bit module 2062 and
 * sub-command header, then the fields; Read skips those two values and reads the fields back in
 * the same order. Classes with a CmdKey set it to 2062 × 10000 + sub-command, e.g. 20621004.
 */
using Net.Package;

//公会战 2062_1000
//申请参加公会战
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2062_CG_APPLY_GANG_WAR_1001 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // Header-only request: Read just consumes the two header values.
            rnp.ReadShort();
            rnp.ReadShort();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2062);
			wnp.Write((short)1001);
        }         

}
/// <summary>
/// Reply to sub-command 1001 carrying only the status.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2062_GC_APPLY_GANG_WAR : ProtocolBase
{
		//申请参加公会战                        
		public const int CmdKey = 20621002;
    
		///<summary>
		///状态 0申请成功，1失败
		///</summary>
		public short status { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2062);
			wnp.Write((short)1002);
			wnp.Write(status);
        }         

}

//获取公会战攻击数据
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2062_CG_GET_GANG_WAR_ATTACK_INFO_1003 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			// attackPoint is a 32-bit int, and the 1004 reply returns the same value as its second
			// field.
			attackPoint = rnp.ReadInt();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2062);
			wnp.Write((short)1003);
			wnp.Write(attackPoint);
        }         

		///<summary>
		///可以击败的杯数
		///</summary>
		public int attackPoint { 
			get;
			set;
		}
}
/// <summary>
/// Reply to sub-command 1003: the own guild's scalar fields in fixed order, then the list of
/// applying guilds.
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2062_GC_GET_GANG_WAR_ATTACK_INFO : ProtocolBase
{
		//获取公会战攻击数据                        
		public const int CmdKey = 20621004;
    
		///<summary>
		///状态：0成功
		///</summary>
		public short status { 
			get;
			set;
		}

		///<summary>
		///可以击败的杯数
		///</summary>
		public int attackPoint { 
			get;
			set;
		}

		///<summary>
		///自己工会的攻击杯数
		///</summary>
		public int selfAttackPoint { 
			get;
			set;
		}

		///<summary>
		///自己公会ID
		///</summary>
		public long selfGangId { 
			get;
			set;
		}

		///<summary>
		///自己公会名称
		///</summary>
		public string selfGangName { 
			get;
			set;
		}

		///<summary>
		///自己公会会长名称
		///</summary>
		public string selfLeaderName { 
			get;
			set;
		}

		///<summary>
		///自己公会会长等级
		///</summary>
		public int selfLeaderLevel { 
			get;
			set;
		}

		///<summary>
		///自己公会会长头像ID
		///</summary>
		public int selfIconId { 
			get;
			set;
		}

		///<summary>
		///公会战报名的公会列表
		///</summary>
		public listGangWarApply[] gangWarApplyList { 
			get;
			set;
		}
		
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            rnp.ReadShort();
            rnp.ReadShort();
			status = rnp.ReadShort();
			attackPoint = rnp.ReadInt();
			selfAttackPoint = rnp.ReadInt();
			selfGangId = rnp.ReadLong();
			// The two strings come one after another, so each one's length framing determines
			// where the next field begins.
			selfGangName = rnp.ReadString();
			selfLeaderName = rnp.ReadString();
			selfLeaderLevel = rnp.ReadInt();
			selfIconId = rnp.ReadInt();
			// The count is the last scalar read; 0 gives an empty gangWarApplyList, never null,
			// and a negative count throws when the array is allocated.
			int len = rnp.ReadShort();
			gangWarApplyList = new listGangWarApply[len];
			for(int i=0;i<len;i++)
			{
				gangWarApplyList[i] = new listGangWarApply();			
				gangWarApplyList[i].Read(rnp);			}
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2062);
			wnp.Write((short)1004);
			wnp.Write(status);
			wnp.Write(attackPoint);
			wnp.Write(selfAttackPoint);
			wnp.Write(selfGangId);
			wnp.Write(selfGangName);
			wnp.Write(selfLeaderName);
			wnp.Write(selfLeaderLevel);
			wnp.Write(selfIconId);
			// A null gangWarApplyList is written as count 0; lists longer than 32767 entries do
			// not fit the 16-bit count.
			int gangWarApplyListLen = gangWarApplyList == null ? 0 : gangWarApplyList.Length;
			wnp.Write((short)gangWarApplyListLen);
			for(int i=0;i<gangWarApplyListLen;i++)
			{
				gangWarApplyList[i].Write(wnp);
			}
        }         

}

//进入公会战场景倒计时
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C2062_CG_JOIN_GANG_WAR_SECEN_1005 : ProtocolBase
{
		/// <summary>
		/// 读取协议
		/// </summary>
		[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
        {
            // Header-only request: no body follows the module and sub-command values.
            rnp.ReadShort();
            rnp.ReadShort();
        }
		/// <summary>
		/// 写入协议
		/// </summary>
		[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
        {
			wnp.Write((short)2062);
			wnp.Write((short)1005);
        }         

}
