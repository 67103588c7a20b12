/*
 * Defines the module 2022 request and reply pairs for saving and fetching a guide state. Writes
 * emit the module and row shorts, then fields in order, and Reads skip those two shorts and read
 * the same fields back. The fetch reply appends a short-counted array whose elements read and
 * write themselves on the same reader.
 */
using System.Reflection;
using Net.Package;
using UnityEngine;

/// <summary>
/// Sends the guide model id as one int under row 8020. The reply key 20228021 is 2022 * 10000 +
/// 8021.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2022_CG_NEWGUID_SAVE_8020 : ProtocolBase
{
   public  C2022_CG_NEWGUID_SAVE_8020()
	{
	}
	

	public int  newGuidModelId
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		newGuidModelId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2022);//模块号
		wnp.Write((short)8020);//row

		wnp.Write(newGuidModelId);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2022_GC_NEWGUID_SAVE : ProtocolBase
{
	public const int CmdKey = 20228021;
	 public  C2022_GC_NEWGUID_SAVE ()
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
		wnp.Write((short)2022);//模块号
		wnp.Write((short)8021);//row

		wnp.Write(status);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2022_CG_NEWGUID_REQUEST_8022 : ProtocolBase
{
   public  C2022_CG_NEWGUID_REQUEST_8022()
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
		wnp.Write((short)2022);//模块号
		wnp.Write((short)8022);//row

	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2022_GC_NEWGUID_REQUEST : ProtocolBase
{
	public const int CmdKey = 20228023;
	 public  C2022_GC_NEWGUID_REQUEST ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public int  newGuidModelId
	{
		set;
		get;
	}
	public listNewGuid [] newGuidList
	{
		set;
		get;
	}
	/// <summary>
	/// Status and newGuidModelId come before the list count, so the count is the third value after
	/// the header. A zero count still yields an empty, non-null array.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		newGuidModelId = rnp.ReadInt();//返回值类型
		int newGuidListLen = rnp.ReadShort();//数组长度
		this.newGuidList = new listNewGuid[newGuidListLen];//初始化成员变量
		for(int i = 0; i < newGuidListLen; ++i)
		{
			this.newGuidList[i] = new listNewGuid();
			this.newGuidList[i].Read(rnp);
		}

	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2022);//模块号
		wnp.Write((short)8023);//row

		wnp.Write(status);//返回值类型
		wnp.Write(newGuidModelId);//返回值类型
		// A null list is sent as a count of 0. The count must fit in a short.
		int newGuidListLen = this.newGuidList == null ? 0 : this.newGuidList.Length;
		wnp.Write((short)newGuidListLen);//数组长度
		for(int i = 0; i < newGuidListLen; ++i)
		{
			this.newGuidList[i].Write(wnp);
		}

	}
	

}
