/// <summary>
/// Defines network message records; each derives from Net.Package.ProtocolBase, holds its values in
/// public auto-properties, and overrides Read and Write to stream those values in one fixed order.
/// Read pulls each value from a ReadNetPacket, and Write pushes the same values to a WriteNetPacket
/// in the same order and types. The two methods must therefore change together, or every later
/// value in the stream shifts. Records that embed arrays of other records write a 16-bit element
/// count and then each element's own Write. On read, they allocate the array and call Read on a new
/// instance per slot. The records keep no state beyond their properties, so the caller that owns
/// the packet decides which record to read next.
/// </summary>
[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listContester : Net.Package.ProtocolBase
{
    /// <summary>
    /// Leaves every property at its default (0 for numbers, null for strings) until Read runs or
    /// the caller assigns values.
    /// </summary>
    public listContester()
    {

    }

	public long playerId
	{
		get;
		set;
	}

	public int rank
	{
		get;
		set;
	}

	public string name
	{
		get;
		set;
	}

	public int iconId
	{
		get;
		set;
	}

	public string serverName
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Wire order is playerId (long), rank (int), name (string), iconId (int), serverName
        // (string); Write below emits the identical sequence, so moving one line here without the
        // matching line there misreads every value after it.
        this.playerId = rnp.ReadLong();
        this.rank = rnp.ReadInt();
        this.name = rnp.ReadString();
        this.iconId = rnp.ReadInt();
        this.serverName = rnp.ReadString();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        // Mirrors Read one-for-one; the strings are handed to the packet writer exactly as stored,
        // so whatever it does with a null name or serverName applies here too.
        wnp.Write(this.playerId);
        wnp.Write(this.rank);
        wnp.Write(this.name);
        wnp.Write(this.iconId);
        wnp.Write(this.serverName);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listRoomContester : Net.Package.ProtocolBase
{
    public listRoomContester()
    {

    }

	public int position
	{
		get;
		set;
	}

	public long playerId
	{
		get;
		set;
	}

	public string name
	{
		get;
		set;
	}

	public int iconId
	{
		get;
		set;
	}

	public string serverName
	{
		get;
		set;
	}

	public long gold
	{
		get;
		set;
	}

	/// <summary>
	/// isGuess and isWaiver travel as full ints rather than bytes, so any integer value, not only 0
	/// and 1, survives a Write followed by a Read unchanged.
	/// </summary>
	public int isGuess
	{
		get;
		set;
	}

	public int isWaiver
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Order here is position, playerId, name, iconId, serverName, gold, isGuess, isWaiver;
        // compared with listContester the player id comes second and rank is absent, so bytes
        // written by one of these records cannot be parsed by the other's Read despite the shared
        // property names.
        this.position = rnp.ReadInt();
        this.playerId = rnp.ReadLong();
        this.name = rnp.ReadString();
        this.iconId = rnp.ReadInt();
        this.serverName = rnp.ReadString();
        this.gold = rnp.ReadLong();
        this.isGuess = rnp.ReadInt();
        this.isWaiver = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        // Same eight values in the same order as Read; gold goes out as a long, matching the
        // ReadLong that restores it.
        wnp.Write(this.position);
        wnp.Write(this.playerId);
        wnp.Write(this.name);
        wnp.Write(this.iconId);
        wnp.Write(this.serverName);
        wnp.Write(this.gold);
        wnp.Write(this.isGuess);
        wnp.Write(this.isWaiver);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listDiceContester : Net.Package.ProtocolBase
{
    public listDiceContester()
    {

    }

	public long playerId
	{
		get;
		set;
	}

	public int iconId
	{
		get;
		set;
	}

	public int rankId
	{
		get;
		set;
	}

	public string name
	{
		get;
		set;
	}

	public string serverName
	{
		get;
		set;
	}

	public int level
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Order is playerId, iconId, rankId, name, serverName, level; the two strings sit between
        // ints here, whereas listContester reads rank before name and iconId between the strings.
        this.playerId = rnp.ReadLong();
        this.iconId = rnp.ReadInt();
        this.rankId = rnp.ReadInt();
        this.name = rnp.ReadString();
        this.serverName = rnp.ReadString();
        this.level = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        // Must keep the six writes aligned with Read above, including the int level written last.
        wnp.Write(this.playerId);
        wnp.Write(this.iconId);
        wnp.Write(this.rankId);
        wnp.Write(this.name);
        wnp.Write(this.serverName);
        wnp.Write(this.level);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listContest : Net.Package.ProtocolBase
{
    public listContest()
    {

    }

	public int contestType
	{
		get;
		set;
	}

	public int isData
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Two ints, contestType then isData, with nothing counted or optional, so the record
        // always occupies the same space in the stream.
        this.contestType = rnp.ReadInt();
        this.isData = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.contestType);
        wnp.Write(this.isData);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listOutput : Net.Package.ProtocolBase
{
    public listOutput()
    {

    }

	public int modelId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Carries a single int; Write below sends the same one value.
        this.modelId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.modelId);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class statusList : Net.Package.ProtocolBase
{
    public statusList()
    {

    }

	public int typeId
	{
		get;
		set;
	}

	public byte status
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        this.typeId = rnp.ReadInt();
        // status is read as one byte, so its range is 0 to 255, while typeId before it is a full
        // int.
        this.status = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        // Write picks the byte overload for status because the property is typed byte, keeping the
        // width equal to the ReadByte above.
        wnp.Write(this.typeId);
        wnp.Write(this.status);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listShow : Net.Package.ProtocolBase
{
    public listShow()
    {

    }

	public byte isTurn
	{
		get;
		set;
	}

	public int dialModelId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // The byte isTurn comes first and the int dialModelId second; reversing them in only one
        // of Read or Write splits the int across the wrong bytes.
        this.isTurn = rnp.ReadByte();
        this.dialModelId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.isTurn);
        wnp.Write(this.dialModelId);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listHistory : Net.Package.ProtocolBase
{
    public listHistory()
    {

    }

	public int itemId
	{
		get;
		set;
	}

	public short num
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        this.itemId = rnp.ReadInt();
        // num is a 16-bit short read with ReadShort, so it holds −32768 to 32767, unlike
        // listGoods.num, which is a full int.
        this.num = rnp.ReadShort();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.itemId);
        // Writing the short property selects the 16-bit overload, matching the ReadShort in Read.
        wnp.Write(this.num);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listEmail : Net.Package.ProtocolBase
{
    public listEmail()
    {

    }

	public long id
	{
		get;
		set;
	}

	public int modelId
	{
		get;
		set;
	}

	public string title
	{
		get;
		set;
	}

	public byte state
	{
		get;
		set;
	}

	public string content
	{
		get;
		set;
	}

	public long date
	{
		get;
		set;
	}

	public string from
	{
		get;
		set;
	}

	public listGoods[] goodsList
	{
		get;
		set;
	}

	public mapTextParams[] textParamsMap
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Seven scalar values come first, in the order id, modelId, title, state, content, date,
        // from, before the two counted lists.
        this.id = rnp.ReadLong();
        this.modelId = rnp.ReadInt();
        this.title = rnp.ReadString();
        this.state = rnp.ReadByte();
        this.content = rnp.ReadString();
        this.date = rnp.ReadLong();
        this.from = rnp.ReadString();
        // Each embedded list is preceded by a 16-bit count; the array is sized from it, so a count
        // of 0 gives an empty array rather than null, and a negative count makes the array
        // allocation throw OverflowException.
        int goodsListLength = rnp.ReadShort();
        this.goodsList = new listGoods[goodsListLength];
        for (int goodsListIndex = 0; goodsListIndex < goodsListLength; goodsListIndex++)
        {
            // Each slot gets a fresh listGoods whose own Read consumes goodsId then num from the
            // same reader, advancing it to the next element.
            this.goodsList[goodsListIndex] = new listGoods();
            this.goodsList[goodsListIndex].Read(rnp);
        }

        // The second count is located only by position, after every goods element has been
        // consumed, so a goods element that reads the wrong number of values misplaces this count
        // as well.
        int textParamsMapLength = rnp.ReadShort();
        this.textParamsMap = new mapTextParams[textParamsMapLength];
        for (int textParamsMapIndex = 0; textParamsMapIndex < textParamsMapLength; textParamsMapIndex++)
        {
            // Elements are filled by mapTextParams' own Read, so the bytes consumed per entry are
            // decided there.
            this.textParamsMap[textParamsMapIndex] = new mapTextParams();
            this.textParamsMap[textParamsMapIndex].Read(rnp);
        }
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.id);
        wnp.Write(this.modelId);
        wnp.Write(this.title);
        wnp.Write(this.state);
        wnp.Write(this.content);
        wnp.Write(this.date);
        wnp.Write(this.from);
        // A null array is written as count 0 and so reads back as an empty array, not null; for
        // example, goodsList null and textParamsMap with 2 entries writes 0, then 2 followed by
        // both entries.
        int goodsListLength = this.goodsList == null ? 0 : this.goodsList.Length;
        // The count is cast to Int16 so its width equals the ReadShort that reads it on the other
        // side.
        wnp.Write((System.Int16)goodsListLength);
        for (int goodsListIndex = 0; goodsListIndex < goodsListLength; goodsListIndex++)
        {
            // Every element must be non-null, since a null slot throws NullReferenceException in
            // the middle of writing.
            this.goodsList[goodsListIndex].Write(wnp);
        }
        int textParamsMapLength = this.textParamsMap == null ? 0 : this.textParamsMap.Length;
        wnp.Write((System.Int16)textParamsMapLength);
        for (int textParamsMapIndex = 0; textParamsMapIndex < textParamsMapLength; textParamsMapIndex++)
        {
            this.textParamsMap[textParamsMapIndex].Write(wnp);
        }
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listGoods : Net.Package.ProtocolBase
{
    public listGoods()
    {

    }

	public int goodsId
	{
		get;
		set;
	}

	public int num
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        this.goodsId = rnp.ReadInt();
        this.num = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.goodsId);
        wnp.Write(this.num);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listCardModelId : Net.Package.ProtocolBase
{
    public listCardModelId()
    {

    }

	public int id
	{
		get;
		set;
	}

	public int cardModelId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        this.id = rnp.ReadInt();
        this.cardModelId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.id);
        wnp.Write(this.cardModelId);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listEcscort : Net.Package.ProtocolBase
{
    public listEcscort()
    {

    }

	public int modelId
	{
		get;
		set;
	}

	public int isPass
	{
		get;
		set;
	}

	public int openLevel
	{
		get;
		set;
	}

	public int escortBattleModelId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Four ints in the order modelId, isPass, openLevel, escortBattleModelId; isPass is an
        // int, not a byte.
        this.modelId = rnp.ReadInt();
        this.isPass = rnp.ReadInt();
        this.openLevel = rnp.ReadInt();
        this.escortBattleModelId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        // Same four ints in the same order as Read.
        wnp.Write(this.modelId);
        wnp.Write(this.isPass);
        wnp.Write(this.openLevel);
        wnp.Write(this.escortBattleModelId);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listPvp : Net.Package.ProtocolBase
{
    public listPvp()
    {

    }

	public int isStart
	{
		get;
		set;
	}

	public int pvpType
	{
		get;
		set;
	}

	public string startTime
	{
		get;
		set;
	}

	public string endTime
	{
		get;
		set;
	}

	public listFairPlayWeekt[] fairPlayWeekList
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // isStart and pvpType are ints, and startTime and endTime are carried as strings rather
        // than numbers, so any parsing of them happens outside this record.
        this.isStart = rnp.ReadInt();
        this.pvpType = rnp.ReadInt();
        this.startTime = rnp.ReadString();
        this.endTime = rnp.ReadString();
        // The week list follows the two strings; since each listFairPlayWeekt is one int, three
        // weeks occupy one short count followed by three ints.
        int fairPlayWeekListLength = rnp.ReadShort();
        this.fairPlayWeekList = new listFairPlayWeekt[fairPlayWeekListLength];
        for (int fairPlayWeekListIndex = 0; fairPlayWeekListIndex < fairPlayWeekListLength; fairPlayWeekListIndex++)
        {
            this.fairPlayWeekList[fairPlayWeekListIndex] = new listFairPlayWeekt();
            this.fairPlayWeekList[fairPlayWeekListIndex].Read(rnp);
        }
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.isStart);
        wnp.Write(this.pvpType);
        wnp.Write(this.startTime);
        wnp.Write(this.endTime);
        // A null fairPlayWeekList is sent as count 0, and Read then yields an empty array.
        int fairPlayWeekListLength = this.fairPlayWeekList == null ? 0 : this.fairPlayWeekList.Length;
        wnp.Write((System.Int16)fairPlayWeekListLength);
        for (int fairPlayWeekListIndex = 0; fairPlayWeekListIndex < fairPlayWeekListLength; fairPlayWeekListIndex++)
        {
            this.fairPlayWeekList[fairPlayWeekListIndex].Write(wnp);
        }
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listFairPlayWeekt : Net.Package.ProtocolBase
{
    public listFairPlayWeekt()
    {

    }

	public int week
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // The only value is week, read as an int.
        this.week = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.week);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listFairPlayRoom : Net.Package.ProtocolBase
{
    public listFairPlayRoom()
    {

    }

	public int type
	{
		get;
		set;
	}

	public int fairPlayDeck
	{
		get;
		set;
	}

	public int joinPlayerCount
	{
		get;
		set;
	}

	public string startTime
	{
		get;
		set;
	}

	public string endTime
	{
		get;
		set;
	}

	public listFairPlayWeekt[] fairPlayWeekList
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // The record ends with the same startTime, endTime and week-list tail as listPvp, but
        // three ints come before it instead of two, so the two records are not interchangeable on
        // the wire.
        this.type = rnp.ReadInt();
        this.fairPlayDeck = rnp.ReadInt();
        this.joinPlayerCount = rnp.ReadInt();
        this.startTime = rnp.ReadString();
        this.endTime = rnp.ReadString();
        // Same count-then-elements scheme as listPvp; the count is read as a short.
        int fairPlayWeekListLength = rnp.ReadShort();
        this.fairPlayWeekList = new listFairPlayWeekt[fairPlayWeekListLength];
        for (int fairPlayWeekListIndex = 0; fairPlayWeekListIndex < fairPlayWeekListLength; fairPlayWeekListIndex++)
        {
            this.fairPlayWeekList[fairPlayWeekListIndex] = new listFairPlayWeekt();
            this.fairPlayWeekList[fairPlayWeekListIndex].Read(rnp);
        }
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.type);
        wnp.Write(this.fairPlayDeck);
        wnp.Write(this.joinPlayerCount);
        wnp.Write(this.startTime);
        wnp.Write(this.endTime);
        // As elsewhere, null becomes count 0 and every present element must be non-null.
        int fairPlayWeekListLength = this.fairPlayWeekList == null ? 0 : this.fairPlayWeekList.Length;
        wnp.Write((System.Int16)fairPlayWeekListLength);
        for (int fairPlayWeekListIndex = 0; fairPlayWeekListIndex < fairPlayWeekListLength; fairPlayWeekListIndex++)
        {
            this.fairPlayWeekList[fairPlayWeekListIndex].Write(wnp);
        }
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listFairPlayInt : Net.Package.ProtocolBase
{
    public listFairPlayInt()
    {

    }

	public int fairPlayCardId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // One int, fairPlayCardId.
        this.fairPlayCardId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.fairPlayCardId);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listFairPlayPlayer : Net.Package.ProtocolBase
{
    public listFairPlayPlayer()
    {

    }

	public int type
	{
		get;
		set;
	}

	public int joinPlayerCount
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // type then joinPlayerCount, both ints; listFairPlayRoom has fairPlayDeck between these
        // two, so its layout differs despite the shared names.
        this.type = rnp.ReadInt();
        this.joinPlayerCount = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.type);
        wnp.Write(this.joinPlayerCount);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listFairPlayGood : Net.Package.ProtocolBase
{
    public listFairPlayGood()
    {

    }

	public int goodsId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // One int, goodsId; unlike listGoods, no count follows it.
        this.goodsId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.goodsId);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listPlant : Net.Package.ProtocolBase
{
    public listPlant()
    {

    }

	public int landIndex
	{
		get;
		set;
	}

	public int seedId
	{
		get;
		set;
	}

	public int receiveCount
	{
		get;
		set;
	}

	public long endTime
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Three ints then a long; endTime here is a long, whereas the fair-play records send their
        // times as strings.
        this.landIndex = rnp.ReadInt();
        this.seedId = rnp.ReadInt();
        this.receiveCount = rnp.ReadInt();
        this.endTime = rnp.ReadLong();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.landIndex);
        wnp.Write(this.seedId);
        wnp.Write(this.receiveCount);
        wnp.Write(this.endTime);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listCampInit : Net.Package.ProtocolBase
{
    public listCampInit()
    {

    }

	public byte campId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // campId is a single byte, 0 to 255.
        this.campId = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.campId);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listControlInit : Net.Package.ProtocolBase
{
    public listControlInit()
    {

    }

	public int controlId
	{
		get;
		set;
	}

	public byte campId
	{
		get;
		set;
	}

	public byte controlType
	{
		get;
		set;
	}

	public long playerId
	{
		get;
		set;
	}

	public string playerName
	{
		get;
		set;
	}

	public int aiId
	{
		get;
		set;
	}

	public int generalId
	{
		get;
		set;
	}

	public int vidiconId
	{
		get;
		set;
	}

	public float attrAttack
	{
		get;
		set;
	}

	public float attrDefense
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Order: controlId (int), campId and controlType (bytes), playerId (long), playerName
        // (string), aiId, generalId, vidiconId (ints), then two floats.
        this.controlId = rnp.ReadInt();
        this.campId = rnp.ReadByte();
        this.controlType = rnp.ReadByte();
        this.playerId = rnp.ReadLong();
        this.playerName = rnp.ReadString();
        this.aiId = rnp.ReadInt();
        this.generalId = rnp.ReadInt();
        this.vidiconId = rnp.ReadInt();
        // The attack and defence values are read with ReadFloat and written back as floats, so
        // they are not rounded to integers on the way through.
        this.attrAttack = rnp.ReadFloat();
        this.attrDefense = rnp.ReadFloat();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        // Ten writes matching Read one-for-one; the byte-typed properties select byte-width
        // writes.
        wnp.Write(this.controlId);
        wnp.Write(this.campId);
        wnp.Write(this.controlType);
        wnp.Write(this.playerId);
        wnp.Write(this.playerName);
        wnp.Write(this.aiId);
        wnp.Write(this.generalId);
        wnp.Write(this.vidiconId);
        wnp.Write(this.attrAttack);
        wnp.Write(this.attrDefense);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listIntId : Net.Package.ProtocolBase
{
    public listIntId()
    {

    }

	public int troopId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // The only value carried is troopId, as an int.
        this.troopId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.troopId);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listTroopAttrs : Net.Package.ProtocolBase
{
    public listTroopAttrs()
    {

    }

	public string attrId
	{
		get;
		set;
	}

	public float attrValue
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // attrId is a string rather than a number, followed by a float value, so each attribute
        // entry is a name paired with a number.
        this.attrId = rnp.ReadString();
        this.attrValue = rnp.ReadFloat();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.attrId);
        wnp.Write(this.attrValue);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listFightCard : Net.Package.ProtocolBase
{
    public listFightCard()
    {

    }

	public int cardId
	{
		get;
		set;
	}

	public int cardModelId
	{
		get;
		set;
	}

	public int level
	{
		get;
		set;
	}

	public int hp
	{
		get;
		set;
	}

	public int att
	{
		get;
		set;
	}

	public byte cardQuality
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Five ints then a one-byte cardQuality; level is third here, while listFriendCard puts
        // its level-like int second.
        this.cardId = rnp.ReadInt();
        this.cardModelId = rnp.ReadInt();
        this.level = rnp.ReadInt();
        this.hp = rnp.ReadInt();
        this.att = rnp.ReadInt();
        this.cardQuality = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.cardId);
        wnp.Write(this.cardModelId);
        wnp.Write(this.level);
        wnp.Write(this.hp);
        wnp.Write(this.att);
        wnp.Write(this.cardQuality);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class listFightGeneral : Net.Package.ProtocolBase
{
    public listFightGeneral()
    {

    }

	public byte numb
	{
		get;
		set;
	}

	public byte isOpen
	{
		get;
		set;
	}

	public byte quality
	{
		get;
		set;
	}

	public int generalModelId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Three bytes (numb, isOpen, quality) then the int generalModelId; isOpen is a byte here
        // while similar flags in other records are ints.
        this.numb = rnp.ReadByte();
        this.isOpen = rnp.ReadByte();
        this.quality = rnp.ReadByte();
        this.generalModelId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.numb);
        wnp.Write(this.isOpen);
        wnp.Write(this.quality);
        wnp.Write(this.generalModelId);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class mapFightRelief : Net.Package.ProtocolBase
{
    public mapFightRelief()
    {

    }

	public int generalModelId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Single int, generalModelId.
        this.generalModelId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.generalModelId);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listFriendCard : Net.Package.ProtocolBase
{
    public listFriendCard()
    {

    }

	public int cardId
	{
		get;
		set;
	}

	public int cardLever
	{
		get;
		set;
	}

	public int cardModelId
	{
		get;
		set;
	}

	public byte cardQuality
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Order is cardId, cardLever, cardModelId, then a one-byte cardQuality.
        this.cardId = rnp.ReadInt();
        this.cardLever = rnp.ReadInt();
        this.cardModelId = rnp.ReadInt();
        this.cardQuality = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.cardId);
        wnp.Write(this.cardLever);
        wnp.Write(this.cardModelId);
        wnp.Write(this.cardQuality);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listChargeHp : Net.Package.ProtocolBase
{
    public listChargeHp()
    {

    }

	public int reduceHp
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Single int, reduceHp.
        this.reduceHp = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.reduceHp);
    }
}

[CustomLuaClassAttribute]
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class map : Net.Package.ProtocolBase
{
    public map()
    {

    }

	public string key
	{
		get;
		set;
	}

	public string value
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // A plain pair of strings, key before value.
        this.key = rnp.ReadString();
        this.value = rnp.ReadString();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.key);
        wnp.Write(this.value);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listTroop : Net.Package.ProtocolBase
{
    public listTroop()
    {

    }

	public int visualId
	{
		get;
		set;
	}

	public int controlId
	{
		get;
		set;
	}

	public int troopBaseId
	{
		get;
		set;
	}

	public float x
	{
		get;
		set;
	}

	public float y
	{
		get;
		set;
	}

	public float targetX
	{
		get;
		set;
	}

	public float targetY
	{
		get;
		set;
	}

	/// <summary>
	/// Read and written as a single byte.
	/// </summary>
	public byte d
	{
		get;
		set;
	}

	public long moveTime
	{
		get;
		set;
	}

	public int hp
	{
		get;
		set;
	}

	/// <summary>
	/// Attribute entries, each a string name and a float, as listTroopAttrs defines.
	/// </summary>
	public listTroopAttrs[] troopAttrList
	{
		get;
		set;
	}

    /// <summary>
    /// Timed effect entries; each listBuff carries three ints and two longs.
    /// </summary>
    public listBuff[] buffList
    {
        get;
        set;
    }

	public int level
	{
		get;
		set;
	}

	public int quality
	{
		get;
		set;
	}

	public int callerId
	{
		get;
		set;
	}

    /// <summary>
    /// This property shares its name with the statusList class above, but its elements are
    /// listStatus, each a single byte; inside listTroop the name refers to this property.
    /// </summary>
    public listStatus[] statusList
    {
        get;
        set;
    }

	public int state
	{
		get;
		set;
	}

	public listCanTrigger[] canTriggerList
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // The ten scalars up to hp are read first; x, y, targetX and targetY are floats, and
        // moveTime is a long.
        this.visualId = rnp.ReadInt();
        this.controlId = rnp.ReadInt();
        this.troopBaseId = rnp.ReadInt();
        this.x = rnp.ReadFloat();
        this.y = rnp.ReadFloat();
        this.targetX = rnp.ReadFloat();
        this.targetY = rnp.ReadFloat();
        this.d = rnp.ReadByte();
        this.moveTime = rnp.ReadLong();
        this.hp = rnp.ReadInt();
        // Four counted lists are interleaved with scalars: troopAttrList and buffList after hp,
        // then level, quality and callerId, then statusList, state and canTriggerList. Each count
        // is read only after the preceding elements are consumed.
        int troopAttrListLength = rnp.ReadShort();
        this.troopAttrList = new listTroopAttrs[troopAttrListLength];
        for (int troopAttrListIndex = 0; troopAttrListIndex < troopAttrListLength; troopAttrListIndex++)
        {
            this.troopAttrList[troopAttrListIndex] = new listTroopAttrs();
            this.troopAttrList[troopAttrListIndex].Read(rnp);
        }

        int buffListLength = rnp.ReadShort();
        this.buffList = new listBuff[buffListLength];
        for (int buffListIndex = 0; buffListIndex < buffListLength; buffListIndex++)
        {
            this.buffList[buffListIndex] = new listBuff();
            this.buffList[buffListIndex].Read(rnp);
        }

        // These three ints sit between buffList and statusList, so they are found only by position
        // after every buff.
        this.level = rnp.ReadInt();
        this.quality = rnp.ReadInt();
        this.callerId = rnp.ReadInt();
        int statusListLength = rnp.ReadShort();
        this.statusList = new listStatus[statusListLength];
        for (int statusListIndex = 0; statusListIndex < statusListLength; statusListIndex++)
        {
            this.statusList[statusListIndex] = new listStatus();
            this.statusList[statusListIndex].Read(rnp);
        }

        // state is an int here, while each listStatus entry's state is a byte.
        this.state = rnp.ReadInt();
        int canTriggerListLength = rnp.ReadShort();
        this.canTriggerList = new listCanTrigger[canTriggerListLength];
        for (int canTriggerListIndex = 0; canTriggerListIndex < canTriggerListLength; canTriggerListIndex++)
        {
            this.canTriggerList[canTriggerListIndex] = new listCanTrigger();
            this.canTriggerList[canTriggerListIndex].Read(rnp);
        }
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.visualId);
        wnp.Write(this.controlId);
        wnp.Write(this.troopBaseId);
        wnp.Write(this.x);
        wnp.Write(this.y);
        wnp.Write(this.targetX);
        wnp.Write(this.targetY);
        wnp.Write(this.d);
        wnp.Write(this.moveTime);
        wnp.Write(this.hp);
        // Example: troopAttrList null, one buff, statusList empty, canTriggerList null writes hp,
        // 0, 1, the buff's five values, level, quality, callerId, 0, state, 0.
        int troopAttrListLength = this.troopAttrList == null ? 0 : this.troopAttrList.Length;
        wnp.Write((System.Int16)troopAttrListLength);
        for (int troopAttrListIndex = 0; troopAttrListIndex < troopAttrListLength; troopAttrListIndex++)
        {
            this.troopAttrList[troopAttrListIndex].Write(wnp);
        }
        int buffListLength = this.buffList == null ? 0 : this.buffList.Length;
        wnp.Write((System.Int16)buffListLength);
        for (int buffListIndex = 0; buffListIndex < buffListLength; buffListIndex++)
        {
            this.buffList[buffListIndex].Write(wnp);
        }
        // Must come after the buff elements and before the statusList count, matching Read.
        wnp.Write(this.level);
        wnp.Write(this.quality);
        wnp.Write(this.callerId);
        int statusListLength = this.statusList == null ? 0 : this.statusList.Length;
        wnp.Write((System.Int16)statusListLength);
        for (int statusListIndex = 0; statusListIndex < statusListLength; statusListIndex++)
        {
            this.statusList[statusListIndex].Write(wnp);
        }
        // Written between the status and trigger lists, as Read expects.
        wnp.Write(this.state);
        int canTriggerListLength = this.canTriggerList == null ? 0 : this.canTriggerList.Length;
        wnp.Write((System.Int16)canTriggerListLength);
        for (int canTriggerListIndex = 0; canTriggerListIndex < canTriggerListLength; canTriggerListIndex++)
        {
            this.canTriggerList[canTriggerListIndex].Write(wnp);
        }
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listBuff : Net.Package.ProtocolBase
{
    public listBuff()
    {

    }

	public int attackId
	{
		get;
		set;
	}

	public int effectId
	{
		get;
		set;
	}

	public int effectModelId
	{
		get;
		set;
	}

	public long beginTime
	{
		get;
		set;
	}

	public long endTime
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Three ints then two longs, beginTime before endTime.
        this.attackId = rnp.ReadInt();
        this.effectId = rnp.ReadInt();
        this.effectModelId = rnp.ReadInt();
        this.beginTime = rnp.ReadLong();
        this.endTime = rnp.ReadLong();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.attackId);
        wnp.Write(this.effectId);
        wnp.Write(this.effectModelId);
        wnp.Write(this.beginTime);
        wnp.Write(this.endTime);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listStatus : Net.Package.ProtocolBase
{
    public listStatus()
    {

    }

	public byte state
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // One byte per entry; a listTroop with n statuses thus spends one short plus n bytes on
        // this list.
        this.state = rnp.ReadByte();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.state);
    }
}

[System.Reflection.ObfuscationAttribute(Exclude = true)]
[CustomLuaClassAttribute]
public class listCanTrigger : Net.Package.ProtocolBase
{
    public listCanTrigger()
    {

    }

	public int targetId
	{
		get;
		set;
	}

	public int triggerSkillId
	{
		get;
		set;
	}

	public int rootSkillModelId
	{
		get;
		set;
	}

	public int moduleSkillModelId
	{
		get;
		set;
	}

    [DoNotToLuaAttribute]
    public override void Read(Net.Package.ReadNetPacket rnp)
    {
        // Four ints in the order targetId, triggerSkillId, rootSkillModelId, moduleSkillModelId;
        // Write below repeats that order.
        this.targetId = rnp.ReadInt();
        this.triggerSkillId = rnp.ReadInt();
        this.rootSkillModelId = rnp.ReadInt();
        this.moduleSkillModelId = rnp.ReadInt();
    }

    [DoNotToLuaAttribute]
    public override void Write(Net.Package.WriteNetPacket wnp)
    {
        wnp.Write(this.targetId);
        wnp.Write(this.triggerSkillId);
        wnp.Write(this.rootSkillModelId);
        wnp.Write(this.moduleSkillModelId);
    }
}
