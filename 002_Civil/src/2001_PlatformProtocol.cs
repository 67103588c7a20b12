/*
 * Defines the module 2001 messages: a heartbeat reply, an authentication request and reply, a
 * player reply and a create request. Each Write emits the module number and a row number as two
 * shorts, then the properties in declaration order. Each Read skips two leading shorts without
 * checking them and reads the same properties in the same order and types. The two methods must
 * stay mirror images, because any added, dropped or reordered field shifts every value after it.
 * Classes that carry a CmdKey use module times 10000 plus row.
 */
using System.Reflection;
using Net.Package;
using UnityEngine;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_HEART : ProtocolBase
{
	/// <summary>
	/// Built from the header that Write emits: 2001 * 10000 + 100 = 20010100. The key, the module
	/// short and the row short must change together.
	/// </summary>
	public const int CmdKey = 20010100;
	 public  C2001_GC_HEART ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public long  serverTime
	{
		set;
		get;
	}
	/// <summary>
	/// The reader advances one value at a time. Skipping the two header shorts positions it at
	/// status, and serverTime is read as a long right after it.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		serverTime = rnp.ReadLong();//返回类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2001);//模块号
		wnp.Write((short)100);//row

		wnp.Write(status);//返回值类型
		wnp.Write(serverTime);//返回类型
	}
	

}
/// <summary>
/// Request on row 200. It has no CmdKey, and the reply class below answers on row 201.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2001_CG_PLATFORM_AUTH_200 : ProtocolBase
{
   public  C2001_CG_PLATFORM_AUTH_200()
	{
	}
	

	public int  platform
	{
		set;
		get;
	}
	public string  auth_key
	{
		set;
		get;
	}
	public int  serverId
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		platform = rnp.ReadInt();//返回值类型
		auth_key = rnp.ReadString();//返回值类型
		serverId = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2001);//模块号
		wnp.Write((short)200);//row

		wnp.Write(platform);//返回值类型
		// The string sits between two ints, so however many bytes Write(string) produces decides
		// where serverId starts.
		wnp.Write(auth_key);//返回值类型
		wnp.Write(serverId);//返回值类型
	}
	

}
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2001_GC_PLATFORM_AUTH : ProtocolBase
{
	/// <summary>
	/// 2001 * 10000 + 201 = 20010201, matching the row short written in Write.
	/// </summary>
	public const int CmdKey = 20010201;
	 public  C2001_GC_PLATFORM_AUTH ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public int  sessionKey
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
		sessionKey = rnp.ReadInt();//返回值类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2001);//模块号
		wnp.Write((short)201);//row

		wnp.Write(status);//返回值类型
		wnp.Write(sessionKey);//返回值类型
	}
	

}
[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C2001_GC_PLAYER : ProtocolBase
{
	public const int CmdKey = 20010103;
	 public  C2001_GC_PLAYER ()
	{
	}
	

	public short  status
	{
		set;
		get;
	}
	public long  playerId
	{
		set;
		get;
	}
	public string  playerName
	{
		set;
		get;
	}
	public byte  country
	{
		set;
		get;
	}
	public int  icon
	{
		set;
		get;
	}
	public byte  sex
	{
		set;
		get;
	}
	/// <summary>
	/// playerName is read between fixed-width fields, so the bytes ReadString consumes decide where
	/// country begins. Country and sex are single bytes and hold 0 to 255.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		status = rnp.ReadShort();//返回值类型
		playerId = rnp.ReadLong();//返回类型
		playerName = rnp.ReadString();//返回值类型
		country = rnp.ReadByte();//返回类型
		icon = rnp.ReadInt();//返回值类型
		sex = rnp.ReadByte();//返回类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2001);//模块号
		wnp.Write((short)103);//row

		wnp.Write(status);//返回值类型
		wnp.Write(playerId);//返回类型
		wnp.Write(playerName);//返回值类型
		wnp.Write(country);//返回类型
		wnp.Write(icon);//返回值类型
		wnp.Write(sex);//返回类型
	}
	

}
/// <summary>
/// Carries the same name, country, icon and sex fields as the player reply, in the same order, but
/// without status or playerId, under row 104.
/// </summary>
[CustomLuaClassAttribute]
[Obfuscation(Exclude = true)]
public class C2001_CG_CREATE_104 : ProtocolBase
{
   public  C2001_CG_CREATE_104()
	{
	}
	

	public string  playerName
	{
		set;
		get;
	}
	public byte  country
	{
		set;
		get;
	}
	public int  icon
	{
		set;
		get;
	}
	public byte  sex
	{
		set;
		get;
	}
	[DoNotToLua]
	public override void Read(ReadNetPacket  rnp)
	{
		rnp.ReadShort();//包头长度
		rnp.ReadShort();//row

		playerName = rnp.ReadString();//返回值类型
		country = rnp.ReadByte();//返回类型
		icon = rnp.ReadInt();//返回值类型
		sex = rnp.ReadByte();//返回类型
	}
	
	[DoNotToLua]
	public override void Write(WriteNetPacket  wnp)
	{
		wnp.Write((short)2001);//模块号
		wnp.Write((short)104);//row

		wnp.Write(playerName);//返回值类型
		wnp.Write(country);//返回类型
		wnp.Write(icon);//返回值类型
		wnp.Write(sex);//返回类型
	}
	

}
