// Module 3036 messages that the callers name and no file declared: GC replies carry CmdKey =
// module*10000+command; CG requests take the command from the name suffix.
using System.Reflection;
using Net.Package;

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C3036_CG_CITY_DUNGEON_1005 : ProtocolBase
{
	/// <summary>
	/// Sent under module 3036 command 1005; the GC class named the same, under 1006, carries a
	/// cityDungeon int after its status.
	/// </summary>
	public int cityDungeon { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		cityDungeon = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1005);
		wnp.Write(cityDungeon);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C3036_CG_CITY_SWEEP_1008 : ProtocolBase
{
	public int city { get; set; }
	/// <summary>
	/// times is a short written after the int city, so one request holds a count of at most 32767.
	/// </summary>
	public short times { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		city = rnp.ReadInt();
		times = rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1008);
		wnp.Write(city);
		wnp.Write(times);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C3036_CG_EXPLORE_1003 : ProtocolBase
{
	/// <summary>
	/// id is the single int after the header; the 1004 reply carries an id of its own behind a
	/// status.
	/// </summary>
	public int id { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		id = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1003);
		wnp.Write(id);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C3036_CG_GET_CITY_1001 : ProtocolBase
{
	/// <summary>
	/// A request with no body: Write emits just module 3036 and command 1001, and the 1002 reply
	/// holds the full city state.
	/// </summary>
	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1001);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C3036_GC_CITY_DUNGEON : ProtocolBase
{
	/// <summary>
	/// status then cityDungeon, the same pair as the 1007 result minus its trailing result byte.
	/// </summary>
	public const int CmdKey = 30361006;

	public short status { get; set; }
	public int cityDungeon { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		cityDungeon = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1006);
		wnp.Write(status);
		wnp.Write(cityDungeon);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C3036_GC_CITY_DUNGEON_RESULT : ProtocolBase
{
	/// <summary>
	/// The result byte comes last, after status and cityDungeon, in both Read and Write.
	/// </summary>
	public const int CmdKey = 30361007;

	public short status { get; set; }
	public int cityDungeon { get; set; }
	public byte result { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		cityDungeon = rnp.ReadInt();
		result = rnp.ReadByte();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1007);
		wnp.Write(status);
		wnp.Write(cityDungeon);
		wnp.Write(result);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C3036_GC_EXPLORE : ProtocolBase
{
	public const int CmdKey = 30361004;

	public short status { get; set; }
	public int id { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		id = rnp.ReadInt();
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1004);
		wnp.Write(status);
		wnp.Write(id);
	}
}

[Obfuscation(Exclude = true)]
[CustomLuaClassAttribute]
public class C3036_GC_GET_CITY : ProtocolBase
{
	/// <summary>
	/// Four lists follow the three scalar ints, each as a short count and then its entries, and
	/// they must be read in this fixed order: groups, cities, dungeons, chests.
	/// </summary>
	public const int CmdKey = 30361002;

	public short status { get; set; }
	public int currentCity { get; set; }
	public int leftTotalPraiseCount { get; set; }
	public int strongholdCount { get; set; }
	public listCityGroup[] cityGroupList { get; set; }
	public listCity[] citysList { get; set; }
	public listCityDungeon[] cityDungeonList { get; set; }
	/// <summary>
	/// The property has the same name as its element type cityChestList; after new, the name is
	/// looked up as a type, so the allocations in Read build the element type.
	/// </summary>
	public cityChestList[] cityChestList { get; set; }

	[DoNotToLua]
	public override void Read(ReadNetPacket rnp)
	{
		rnp.ReadShort();
		rnp.ReadShort();
		status = rnp.ReadShort();
		currentCity = rnp.ReadInt();
		leftTotalPraiseCount = rnp.ReadInt();
		strongholdCount = rnp.ReadInt();
		// Each count is read just before its array is built, so a zero count leaves an empty array
		// and the next list's count follows at once.
		int cityGroupListCount = rnp.ReadShort();
		cityGroupList = new listCityGroup[cityGroupListCount];
		for (int i = 0; i < cityGroupListCount; i++)
		{
			cityGroupList[i] = new listCityGroup();
			cityGroupList[i].Read(rnp);
		}
		int citysListCount = rnp.ReadShort();
		citysList = new listCity[citysListCount];
		for (int i = 0; i < citysListCount; i++)
		{
			citysList[i] = new listCity();
			citysList[i].Read(rnp);
		}
		int cityDungeonListCount = rnp.ReadShort();
		cityDungeonList = new listCityDungeon[cityDungeonListCount];
		for (int i = 0; i < cityDungeonListCount; i++)
		{
			cityDungeonList[i] = new listCityDungeon();
			cityDungeonList[i].Read(rnp);
		}
		int cityChestListCount = rnp.ReadShort();
		cityChestList = new cityChestList[cityChestListCount];
		for (int i = 0; i < cityChestListCount; i++)
		{
			cityChestList[i] = new cityChestList();
			cityChestList[i].Read(rnp);
		}
	}

	[DoNotToLua]
	public override void Write(WriteNetPacket wnp)
	{
		wnp.Write((short)3036);
		wnp.Write((short)1002);
		wnp.Write(status);
		wnp.Write(currentCity);
		wnp.Write(leftTotalPraiseCount);
		wnp.Write(strongholdCount);
		// Null lists are written as count 0, so all four count slots are always present and the
		// reader's fixed order still lines up.
		int cityGroupListCount = cityGroupList == null ? 0 : cityGroupList.Length;
		wnp.Write((short)cityGroupListCount);
		for (int i = 0; i < cityGroupListCount; i++)
		{
			cityGroupList[i].Write(wnp);
		}
		int citysListCount = citysList == null ? 0 : citysList.Length;
		wnp.Write((short)citysListCount);
		for (int i = 0; i < citysListCount; i++)
		{
			citysList[i].Write(wnp);
		}
		int cityDungeonListCount = cityDungeonList == null ? 0 : cityDungeonList.Length;
		wnp.Write((short)cityDungeonListCount);
		for (int i = 0; i < cityDungeonListCount; i++)
		{
			cityDungeonList[i].Write(wnp);
		}
		int cityChestListCount = cityChestList == null ? 0 : cityChestList.Length;
		wnp.Write((short)cityChestListCount);
		for (int i = 0; i < cityChestListCount; i++)
		{
			cityChestList[i].Write(wnp);
		}
	}
}
