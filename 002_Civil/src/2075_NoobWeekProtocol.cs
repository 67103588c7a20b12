/*
 * Defines the module 2075 messages: base and day info queries, a purchase, a mark query, and day
 * and week task submissions. Each Write emits the module and row shorts, then fields in
 * declaration order. Each Read skips two shorts and reads the fields back in the same order and
 * types. Arrays are a short count followed by elements that read and write themselves on the
 * shared reader or writer. Reply classes have a CmdKey of module times 10000 plus row, one row
 * above their request.
 */
using System.Reflection;
using Net.Package;
using UnityEngine;

/// <summary>
/// Has no fields, so the request is only the module and row shorts.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_CG_NOOB_WEEK_BASE_INFO_1001 : ProtocolBase
{
   public  C2075_CG_NOOB_WEEK_BASE_INFO_1001()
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
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1001);//row

	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_GC_NOOB_WEEK_BASE_INFO : ProtocolBase
{
	/// <summary>
	/// 2075 * 10000 + 1002 = 20751002.
	/// </summary>
	public const int CmdKey = 20751002;
	 public  C2075_GC_NOOB_WEEK_BASE_INFO ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public int  dayIndex
	{
		set;
		get;
	}
	public long  taskEndTime
	{
		set;
		get;
	}
	public long  submitEndTime
	{
		set;
		get;
	}
	public listDayRewardReceived [] dayRewardReceivedList
	{
		set;
		get;
	}
	public listWeekTasks [] weekTasksList
	{
		set;
		get;
	}
	/// <summary>
	/// Four fixed values come first: a short status, an int dayIndex and two longs. Only then does
	/// the dayRewardReceivedList count appear, followed by its elements and then the weekTasksList
	/// count.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		dayIndex = rnp.ReadInt();//返回值类型
		taskEndTime = rnp.ReadLong();//返回类型
		submitEndTime = rnp.ReadLong();//返回类型
		// The two lists are read back to back. An element type that reads more or fewer bytes than
		// its Write produced would shift the weekTasksList count.
		int dayRewardReceivedListLen = rnp.ReadShort();//数组长度
		this.dayRewardReceivedList = new listDayRewardReceived[dayRewardReceivedListLen];//初始化成员变量
		for(int i = 0; i < dayRewardReceivedListLen; ++i)
		{
			this.dayRewardReceivedList[i] = new listDayRewardReceived();
			this.dayRewardReceivedList[i].Read(rnp);
		}
		int weekTasksListLen = rnp.ReadShort();//数组长度
		this.weekTasksList = new listWeekTasks[weekTasksListLen];//初始化成员变量
		for(int i = 0; i < weekTasksListLen; ++i)
		{
			this.weekTasksList[i] = new listWeekTasks();
			this.weekTasksList[i].Read(rnp);
		}

	}
	
	/// <summary>
	/// Mirrors Read field for field. A null list goes out as a count of 0, and the receiving Read
	/// turns that count into an empty array.
	/// </summary>
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1002);//row

		wnp.Write(status);//返回值类型
		wnp.Write(dayIndex);//返回值类型
		wnp.Write(taskEndTime);//返回类型
		wnp.Write(submitEndTime);//返回类型
		// The count is narrowed to short, so the list must hold at most 32767 entries, and every
		// entry must be non-null.
		int dayRewardReceivedListLen = this.dayRewardReceivedList == null ? 0 : this.dayRewardReceivedList.Length;
		wnp.Write((short)dayRewardReceivedListLen);//数组长度
		for(int i = 0; i < dayRewardReceivedListLen; ++i)
		{
			this.dayRewardReceivedList[i].Write(wnp);
		}
		int weekTasksListLen = this.weekTasksList == null ? 0 : this.weekTasksList.Length;
		wnp.Write((short)weekTasksListLen);//数组长度
		for(int i = 0; i < weekTasksListLen; ++i)
		{
			this.weekTasksList[i].Write(wnp);
		}

	}
	

}
/// <summary>
/// Asks for one day by an int dayIndex. The reply on row 1004 repeats dayIndex after status and
/// before its two lists.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_CG_NOOB_WEEK_DAY_INFO_1003 : ProtocolBase
{
   public  C2075_CG_NOOB_WEEK_DAY_INFO_1003()
	{
	}
	

	public int  dayIndex
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		dayIndex = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1003);//row

		wnp.Write(dayIndex);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_GC_NOOB_WEEK_DAY_INFO : ProtocolBase
{
	public const int CmdKey = 20751004;
	 public  C2075_GC_NOOB_WEEK_DAY_INFO ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public int  dayIndex
	{
		set;
		get;
	}
	public listDayTasks [] dayTasksList
	{
		set;
		get;
	}
	public listDayGoods [] dayGoodsList
	{
		set;
		get;
	}
	/// <summary>
	/// The dayTasksList count follows dayIndex. The dayGoodsList count can only be located after
	/// every day task has been read.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		dayIndex = rnp.ReadInt();//返回值类型
		int dayTasksListLen = rnp.ReadShort();//数组长度
		this.dayTasksList = new listDayTasks[dayTasksListLen];//初始化成员变量
		for(int i = 0; i < dayTasksListLen; ++i)
		{
			this.dayTasksList[i] = new listDayTasks();
			this.dayTasksList[i].Read(rnp);
		}
		int dayGoodsListLen = rnp.ReadShort();//数组长度
		this.dayGoodsList = new listDayGoods[dayGoodsListLen];//初始化成员变量
		for(int i = 0; i < dayGoodsListLen; ++i)
		{
			this.dayGoodsList[i] = new listDayGoods();
			this.dayGoodsList[i].Read(rnp);
		}

	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1004);//row

		wnp.Write(status);//返回值类型
		wnp.Write(dayIndex);//返回值类型
		int dayTasksListLen = this.dayTasksList == null ? 0 : this.dayTasksList.Length;
		wnp.Write((short)dayTasksListLen);//数组长度
		for(int i = 0; i < dayTasksListLen; ++i)
		{
			this.dayTasksList[i].Write(wnp);
		}
		// Written only after all day tasks, matching the position where Read expects the second
		// count.
		int dayGoodsListLen = this.dayGoodsList == null ? 0 : this.dayGoodsList.Length;
		wnp.Write((short)dayGoodsListLen);//数组长度
		for(int i = 0; i < dayGoodsListLen; ++i)
		{
			this.dayGoodsList[i].Write(wnp);
		}

	}
	

}
/// <summary>
/// Sends one int goodId under row 1005. The reply on row 1006 returns status and then goodId.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_CG_NOOB_WEEK_BUY_1005 : ProtocolBase
{
   public  C2075_CG_NOOB_WEEK_BUY_1005()
	{
	}
	

	public int  goodId
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		goodId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1005);//row

		wnp.Write(goodId);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_GC_NOOB_WEEK_BUY : ProtocolBase
{
	/// <summary>
	/// 2075 * 10000 + 1006 = 20751006.
	/// </summary>
	public const int CmdKey = 20751006;
	 public  C2075_GC_NOOB_WEEK_BUY ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public int  goodId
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
		goodId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1006);//row

		wnp.Write(status);//返回值类型
		wnp.Write(goodId);//返回值类型
	}
	

}
/// <summary>
/// Has no fields, so row 1007 alone makes up the request body.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_CG_NOOB_WEEK_MARK_1007 : ProtocolBase
{
   public  C2075_CG_NOOB_WEEK_MARK_1007()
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
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1007);//row

	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_GC_NOOB_WEEK_MARK : ProtocolBase
{
	/// <summary>
	/// 2075 * 10000 + 1008 = 20751008, matching the row written in Write.
	/// </summary>
	public const int CmdKey = 20751008;
	 public  C2075_GC_NOOB_WEEK_MARK ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public byte  baseMark
	{
		set;
		get;
	}
	public listTagMark [] tagMarkList
	{
		set;
		get;
	}
	/// <summary>
	/// baseMark is one byte, holding 0 to 255, and sits between status and the tagMarkList count.
	/// Changing its type in only one of Read and Write would shift the count by the difference in
	/// width.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		baseMark = rnp.ReadByte();//返回类型
		int tagMarkListLen = rnp.ReadShort();//数组长度
		this.tagMarkList = new listTagMark[tagMarkListLen];//初始化成员变量
		for(int i = 0; i < tagMarkListLen; ++i)
		{
			this.tagMarkList[i] = new listTagMark();
			this.tagMarkList[i].Read(rnp);
		}

	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1008);//row

		wnp.Write(status);//返回值类型
		wnp.Write(baseMark);//返回类型
		// A null tagMarkList is sent as a count of 0, and the count must fit in a short.
		int tagMarkListLen = this.tagMarkList == null ? 0 : this.tagMarkList.Length;
		wnp.Write((short)tagMarkListLen);//数组长度
		for(int i = 0; i < tagMarkListLen; ++i)
		{
			this.tagMarkList[i].Write(wnp);
		}

	}
	

}
/// <summary>
/// Sends one int taskId under row 1009. The reply on row 1010 echoes status and taskId.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_CG_NOOB_WEEK_SUBMIT_DAY_TASK_1009 : ProtocolBase
{
   public  C2075_CG_NOOB_WEEK_SUBMIT_DAY_TASK_1009()
	{
	}
	

	public int  taskId
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		taskId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1009);//row

		wnp.Write(taskId);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_GC_NOOB_WEEK_SUBMIT_DAY_TASK : ProtocolBase
{
	public const int CmdKey = 20751010;
	 public  C2075_GC_NOOB_WEEK_SUBMIT_DAY_TASK ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public int  taskId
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
		taskId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1010);//row

		wnp.Write(status);//返回值类型
		wnp.Write(taskId);//返回值类型
	}
	

}
/// <summary>
/// Same body as the day-task submission, a single int taskId. On the wire only the row number, 1011
/// versus 1009, tells the two requests apart.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_CG_NOOB_WEEK_SUBMIT_WEEK_TASK_1011 : ProtocolBase
{
   public  C2075_CG_NOOB_WEEK_SUBMIT_WEEK_TASK_1011()
	{
	}
	

	public int  taskId
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		taskId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1011);//row

		wnp.Write(taskId);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2075_GC_NOOB_WEEK_SUBMIT_WEEK_TASK : ProtocolBase
{
	/// <summary>
	/// 2075 * 10000 + 1012 = 20751012, one row above the week-task request.
	/// </summary>
	public const int CmdKey = 20751012;
	 public  C2075_GC_NOOB_WEEK_SUBMIT_WEEK_TASK ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public int  taskId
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
		taskId = rnp.ReadInt();//返回值类型
	}
	
	/// <summary>
	/// Writes status before taskId, the same order Read expects, so the echoed taskId is always the
	/// second value after the header.
	/// </summary>
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2075);//模块号
		wnp.Write((short)1012);//row

		wnp.Write(status);//返回值类型
		wnp.Write(taskId);//返回值类型
	}
	

}
