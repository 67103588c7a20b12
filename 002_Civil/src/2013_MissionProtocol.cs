/*
 * Defines the module 2013 request and reply messages, some of which carry arrays of element
 * objects. Writes emit module and row shorts, then fields in order. Reads skip those two shorts
 * and read fields back in the same order. An array is sent as a short count followed by each
 * element's own Write, and read by creating each element and calling its Read on the same reader.
 * A mistake in any element's byte layout therefore misplaces everything after it in the packet.
 * Replies hold a CmdKey equal to module times 10000 plus row, and their row is one above that of
 * the request with the matching name.
 */
using System.Reflection;
using Net.Package;
using UnityEngine;

/// <summary>
/// Has no fields, so the whole packet is the two header shorts. Read consumes exactly those two and
/// nothing more.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_CG_GET_MISSIONS_1001 : ProtocolBase
{
   public  C2013_CG_GET_MISSIONS_1001()
	{
	}
	

	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1001);//row

	}
	

}
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2013_GC_GET_MISSIONS : ProtocolBase
{
	/// <summary>
	/// 2013 * 10000 + 1002 = 20131002. Row 1002 is one above the request's row 1001.
	/// </summary>
	public const int CmdKey = 20131002;
	 public  C2013_GC_GET_MISSIONS ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	/// <summary>
	/// May be null before Write, which then sends a count of 0. After Read it is never null, only
	/// possibly empty.
	/// </summary>
	public listMission [] missionList
	{
		set;
		get;
	}
	public listFinishMission [] finishMissionList
	{
		set;
		get;
	}
	/// <summary>
	/// Each array is preceded by its short count, and a count of 0 gives an empty array. Every
	/// element is created with new and then fills itself from the same reader. Each element must
	/// consume exactly the bytes its Write produced, or the next count is read from the middle of a
	/// mission.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		int missionListLen = rnp.ReadShort();//数组长度
		this.missionList = new listMission[missionListLen];//初始化成员变量
		for(int i = 0; i < missionListLen; ++i)
		{
			this.missionList[i] = new listMission();
			this.missionList[i].Read(rnp);
		}
		// This count can only be reached after every missionList element has been read. That is
		// why the two loops cannot be reordered or merged.
		int finishMissionListLen = rnp.ReadShort();//数组长度
		this.finishMissionList = new listFinishMission[finishMissionListLen];//初始化成员变量
		for(int i = 0; i < finishMissionListLen; ++i)
		{
			this.finishMissionList[i] = new listFinishMission();
			this.finishMissionList[i].Read(rnp);
		}

	}
	
	/// <summary>
	/// Counts are narrowed to short, so each array must hold at most 32767 entries for its prefix
	/// to be correct. Every element must be non-null, because its Write is called directly.
	/// </summary>
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1002);//row

		wnp.Write(status);//返回值类型
		int missionListLen = this.missionList == null ? 0 : this.missionList.Length;
		wnp.Write((short)missionListLen);//数组长度
		for(int i = 0; i < missionListLen; ++i)
		{
			this.missionList[i].Write(wnp);
		}
		int finishMissionListLen = this.finishMissionList == null ? 0 : this.finishMissionList.Length;
		wnp.Write((short)finishMissionListLen);//数组长度
		for(int i = 0; i < finishMissionListLen; ++i)
		{
			this.finishMissionList[i].Write(wnp);
		}

	}
	

}
/// <summary>
/// Sends one int on row 1003. The reply, on row 1004, echoes missionId after its status.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_CG_SUBMIT_MISSION_1003 : ProtocolBase
{
   public  C2013_CG_SUBMIT_MISSION_1003()
	{
	}
	

	public int  missionId
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		missionId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1003);//row

		wnp.Write(missionId);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_GC_SUBMIT_MISSION : ProtocolBase
{
	public const int CmdKey = 20131004;
	 public  C2013_GC_SUBMIT_MISSION ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public int  missionId
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		missionId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1004);//row

		wnp.Write(status);//返回值类型
		wnp.Write(missionId);//返回值类型
	}
	

}
/// <summary>
/// Uses the same status, count and elements layout as the first array of the mission-list reply,
/// but under row 1006 and without a finished list.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_GC_MISSION_UPDATE : ProtocolBase
{
	public const int CmdKey = 20131006;
	 public  C2013_GC_MISSION_UPDATE ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public listMission [] missionList
	{
		set;
		get;
	}
	/// <summary>
	/// A count of 0 on the wire leaves an empty, non-null missionList rather than keeping any
	/// earlier array.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		int missionListLen = rnp.ReadShort();//数组长度
		this.missionList = new listMission[missionListLen];//初始化成员变量
		for(int i = 0; i < missionListLen; ++i)
		{
			this.missionList[i] = new listMission();
			this.missionList[i].Read(rnp);
		}

	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1006);//row

		wnp.Write(status);//返回值类型
		int missionListLen = this.missionList == null ? 0 : this.missionList.Length;
		wnp.Write((short)missionListLen);//数组长度
		for(int i = 0; i < missionListLen; ++i)
		{
			this.missionList[i].Write(wnp);
		}

	}
	

}
/// <summary>
/// Same layout as the update reply, but with listAddMission elements under row 1008. Its CmdKey is
/// 2013 * 10000 + 1008.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_GC_ADD_MISSION : ProtocolBase
{
	public const int CmdKey = 20131008;
	 public  C2013_GC_ADD_MISSION ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public listAddMission [] missionAddList
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		int missionAddListLen = rnp.ReadShort();//数组长度
		this.missionAddList = new listAddMission[missionAddListLen];//初始化成员变量
		for(int i = 0; i < missionAddListLen; ++i)
		{
			this.missionAddList[i] = new listAddMission();
			this.missionAddList[i].Read(rnp);
		}

	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1008);//row

		wnp.Write(status);//返回值类型
		int missionAddListLen = this.missionAddList == null ? 0 : this.missionAddList.Length;
		wnp.Write((short)missionAddListLen);//数组长度
		for(int i = 0; i < missionAddListLen; ++i)
		{
			this.missionAddList[i].Write(wnp);
		}

	}
	

}
/// <summary>
/// Sends a single talkId int on row 1009. The matching reply on row 1010 carries only a status.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_CG_MISSION_TALK_1009 : ProtocolBase
{
   public  C2013_CG_MISSION_TALK_1009()
	{
	}
	

	public int  talkId
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		talkId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1009);//row

		wnp.Write(talkId);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_GC_MISSION_TALK : ProtocolBase
{
	public const int CmdKey = 20131010;
	 public  C2013_GC_MISSION_TALK ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1010);//row

		wnp.Write(status);//返回值类型
	}
	

}
/// <summary>
/// The name is the only field, so whatever bytes the string takes end the packet body.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_CG_MISSION_PLAYER_NAME_1011 : ProtocolBase
{
   public  C2013_CG_MISSION_PLAYER_NAME_1011()
	{
	}
	

	public string  name
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		name = rnp.ReadString();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1011);//row

		wnp.Write(name);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_GC_MISSION_PLAYER_NAME : ProtocolBase
{
	public const int CmdKey = 20131012;
	 public  C2013_GC_MISSION_PLAYER_NAME ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1012);//row

		wnp.Write(status);//返回值类型
	}
	

}
/// <summary>
/// Has no fields, so row 1013 alone identifies the request. Its reply on row 1014 returns only a
/// status.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_CG_FRISH_BATTLE_1013 : ProtocolBase
{
   public  C2013_CG_FRISH_BATTLE_1013()
	{
	}
	

	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1013);//row

	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2013_GC_FRISH_BATTLE : ProtocolBase
{
	/// <summary>
	/// 2013 * 10000 + 1014 = 20131014, matching the row in Write.
	/// </summary>
	public const int CmdKey = 20131014;
	 public  C2013_GC_FRISH_BATTLE ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2013);//模块号
		wnp.Write((short)1014);//row

		wnp.Write(status);//返回值类型
	}
	

}
