/*
 * Turns the messages of network group 3036 into bytes and back. Each class is a ProtocolBase
 * subtype holding plain properties plus a Read and a Write override. Write emits a header of two
 * Int16 values, 3036 and the class's sub id, then every field in a fixed order. Read skips that
 * header without checking it and fills the properties in the same order, so the two methods and
 * the peer must agree field by field. Variable-length parts are arrays prefixed by an Int16 count,
 * and each element serializes itself through its own Read or Write.
 */
using System;
using Net.Package;
/// <summary>
/// CustomLuaClass marks the class for the Lua binding layer, and DoNotToLua keeps Read and Write
/// out of it, so scripts see only the constructor and properties.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_CITY_SWEEP : ProtocolBase
{
  /// <summary>
  /// CmdKey folds the header into one number: 3036 * 10000 + 1009 = 30361009, matching the two
  /// shorts that Write puts first.
  /// </summary>
  public const Int32 CmdKey = 30361009;
  public C3036_GC_CITY_SWEEP()
  {
  }
  public Int16 status { get; set; }
  public Int32 city { get; set; }
  public Int16 times { get; set; }
  public listCitySweep[] citySweepList { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    // These two shorts are the group and sub id header that Write emits. They are consumed and
    // dropped unchecked, which keeps the cursor aligned so that status reads the third short
    // rather than 3036.
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    city = rnp.ReadInt();
    times = rnp.ReadShort();
    // The Int16 count is widened to int. A count of 0 yields an empty array, never null, so code
    // using citySweepList after Read can iterate without a null check.
    int _citySweepList_Length = rnp.ReadShort();
    citySweepList = new listCitySweep[_citySweepList_Length];
    for (int i = 0; i < _citySweepList_Length; i++)
    {
      // Array slots start out null, so each element is created here before its own Read consumes
      // its bytes. The next element, and any field after the list, start right where that Read
      // stops.
      citySweepList[i] = new listCitySweep();
      citySweepList[i].Read(rnp);
    }
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    // The header always goes first, because the reader discards exactly two shorts before the
    // first field.
    wnp.Write((Int16)3036); wnp.Write((Int16)1009);
    // Write is overloaded by argument type, so each property's C# type decides how many bytes go
    // out; changing status from Int16 would shift every later field for the reader.
    wnp.Write(status);
    wnp.Write(city);
    wnp.Write(times);
    // A null array is sent as count 0, so the reader gets an empty array back. The count is cast
    // to Int16, so a list must stay within 32767 entries for the count to match the elements that
    // follow.
    int _citySweepList_Length = citySweepList == null ? 0 : citySweepList.Length;
    wnp.Write((Int16)_citySweepList_Length);
    for (int i = 0; i < _citySweepList_Length; i++)
    {
      // Write is called on every element, so each slot must hold an instance when the message is
      // written.
      citySweepList[i].Write(wnp);
    }
  }
}
/// <summary>
/// 更新城池副本星數
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_UPDATE_CITY_DUN_STAR : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1010 = 30361010, the same pair Write sends as its header.
  /// </summary>
  public const Int32 CmdKey = 30361010;
  public C3036_GC_UPDATE_CITY_DUN_STAR()
  {
  }
  public Int16 status { get; set; }
  public Int32 cityDungeon { get; set; }
  /// <summary>
  /// Declared as byte, so Write picks the one-byte overload and Read uses ReadByte; star therefore
  /// travels as a value from 0 to 255.
  /// </summary>
  public byte star { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    cityDungeon = rnp.ReadInt();
    // Last field of the message: after this, the cursor sits at the end of this message's bytes.
    star = rnp.ReadByte();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1010);
    wnp.Write(status);
    wnp.Write(cityDungeon);
    wnp.Write(star);
  }
}
/// <summary>
/// 更新城池信息
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C3036_GC_UPDATE_CITY_INFO : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1011 = 30361011.
  /// </summary>
  public const Int32 CmdKey = 30361011;
  public C3036_GC_UPDATE_CITY_INFO()
  {
  }
  public Int16 status { get; set; }
  public Int32 id { get; set; }
  public Int64 castellanId { get; set; }
  public string castellanName { get; set; }
  public Int32 castellanIcon { get; set; }
  public Int64 gangId { get; set; }
  public string gangName { get; set; }
  public Int32 gangIcon { get; set; }
  public Int32 flagColor { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    id = rnp.ReadInt();
    // castellanId and gangId are Int64 and read with ReadLong, so their width on the wire differs
    // from the Int32 fields around them.
    castellanId = rnp.ReadLong();
    // Strings sit between fixed-width fields, so the reader only finds castellanIcon by fully
    // consuming castellanName through ReadString first.
    castellanName = rnp.ReadString();
    castellanIcon = rnp.ReadInt();
    gangId = rnp.ReadLong();
    gangName = rnp.ReadString();
    gangIcon = rnp.ReadInt();
    flagColor = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    // Field writes below mirror Read one for one; inserting or moving a field here without the
    // same change in Read breaks decoding of everything after it.
    wnp.Write((Int16)3036); wnp.Write((Int16)1011);
    wnp.Write(status);
    wnp.Write(id);
    wnp.Write(castellanId);
    wnp.Write(castellanName);
    wnp.Write(castellanIcon);
    wnp.Write(gangId);
    wnp.Write(gangName);
    wnp.Write(gangIcon);
    wnp.Write(flagColor);
  }
}
/// <summary>
/// 玩家进入城池
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_UPDATE_CURRENT_CITY_1012 : ProtocolBase
{
  public C3036_CG_UPDATE_CURRENT_CITY_1012()
  {
  }
  /// <summary>
  /// This class has no CmdKey constant; its sub id 1012 appears only in the header below and at the
  /// end of the class name.
  /// </summary>
  public Int32 currentCity { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    // The whole body is this one Int32 after the skipped header.
    currentCity = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1012);
    wnp.Write(currentCity);
  }
}
/// <summary>
/// Sends two Int32 values, cityId then id. Its sub id 1013 sits one below the 1014 used by
/// C3036_GC_EXPLORE_CITY.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_EXPLORE_CITY_1013 : ProtocolBase
{
  public C3036_CG_EXPLORE_CITY_1013()
  {
  }
  public Int32 cityId { get; set; }
  public Int32 id { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    cityId = rnp.ReadInt();
    id = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1013);
    wnp.Write(cityId);
    wnp.Write(id);
  }
}
/// <summary>
/// 探索消息返回
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_EXPLORE_CITY : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1014 = 30361014.
  /// </summary>
  public const Int32 CmdKey = 30361014;
  public C3036_GC_EXPLORE_CITY()
  {
  }
  public Int16 status { get; set; }
  /// <summary>
  /// 剩餘探索次數
  /// </summary>
  public Int32 exploreCount { get; set; }
  public Int32 rewardId { get; set; }
  /// <summary>
  /// One byte on the wire, written through the byte overload of Write.
  /// </summary>
  public byte rewardType { get; set; }
  public RewardList[] rewardList { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    exploreCount = rnp.ReadInt();
    rewardId = rnp.ReadInt();
    rewardType = rnp.ReadByte();
    // The reward count comes after the four scalar fields, so it is only found once all of them
    // have been consumed in order.
    int _rewardList_Length = rnp.ReadShort();
    rewardList = new RewardList[_rewardList_Length];
    for (int i = 0; i < _rewardList_Length; i++)
    {
      rewardList[i] = new RewardList();
      rewardList[i].Read(rnp);
    }
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1014);
    wnp.Write(status);
    wnp.Write(exploreCount);
    wnp.Write(rewardId);
    wnp.Write(rewardType);
    // A null rewardList goes out as count 0 with no elements, which the reader turns into an empty
    // array.
    int _rewardList_Length = rewardList == null ? 0 : rewardList.Length;
    wnp.Write((Int16)_rewardList_Length);
    for (int i = 0; i < _rewardList_Length; i++)
    {
      rewardList[i].Write(wnp);
    }
  }
}
/// <summary>
/// 批量探索主动返回
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_MANY_EXPLORE_CITY : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1016 = 30361016.
  /// </summary>
  public const Int32 CmdKey = 30361016;
  public C3036_GC_MANY_EXPLORE_CITY()
  {
  }
  public Int16 status { get; set; }
  public Int32 cityId { get; set; }
  public Int32 exploreCount { get; set; }
  public ExploreList[] exploreList { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    cityId = rnp.ReadInt();
    exploreCount = rnp.ReadInt();
    // Zero entries leaves exploreList as an empty array after Read.
    int _exploreList_Length = rnp.ReadShort();
    exploreList = new ExploreList[_exploreList_Length];
    for (int i = 0; i < _exploreList_Length; i++)
    {
      exploreList[i] = new ExploreList();
      exploreList[i].Read(rnp);
    }
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1016);
    wnp.Write(status);
    wnp.Write(cityId);
    wnp.Write(exploreCount);
    // The same null-as-zero rule applies, so exploreList may be left null before Write.
    int _exploreList_Length = exploreList == null ? 0 : exploreList.Length;
    wnp.Write((Int16)_exploreList_Length);
    for (int i = 0; i < _exploreList_Length; i++)
    {
      exploreList[i].Write(wnp);
    }
  }
}
/// <summary>
/// Carries a single Int32 cityId; the sub id 1017 in the name is the one written in the header.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_CITY_GET_HOLD_INFO_1017 : ProtocolBase
{
  public C3036_CG_CITY_GET_HOLD_INFO_1017()
  {
  }
  public Int32 cityId { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    cityId = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1017);
    wnp.Write(cityId);
  }
}
/// <summary>
/// 獲取城池持有信息
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C3036_GC_CITY_GET_HOLD_INFO : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1018 = 30361018.
  /// </summary>
  public const Int32 CmdKey = 30361018;
  public C3036_GC_CITY_GET_HOLD_INFO()
  {
  }
  public Int16 status { get; set; }
  public Int32 cityId { get; set; }
  public Int64 castellanId { get; set; }
  public Int64 gangId { get; set; }
  public string gangName { get; set; }
  public Int32 gangIcon { get; set; }
  public Int32 flagColor { get; set; }
  /// <summary>
  /// protectTime and sendHornCdEndTime are Int64 values read with ReadLong; this code does not
  /// convert them in any way.
  /// </summary>
  public Int64 protectTime { get; set; }
  public Int64 sendHornCdEndTime { get; set; }
  public ListCityStronghold[] cityStrongholdList { get; set; }
  /// <summary>
  /// 玩家城市列表
  /// </summary>
  public ListCityPlayer[] cityPlayerList { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    cityId = rnp.ReadInt();
    castellanId = rnp.ReadLong();
    gangId = rnp.ReadLong();
    gangName = rnp.ReadString();
    gangIcon = rnp.ReadInt();
    flagColor = rnp.ReadInt();
    protectTime = rnp.ReadLong();
    sendHornCdEndTime = rnp.ReadLong();
    // Two lists follow one another. The second count at cityPlayerList is only reached after every
    // stronghold element has consumed its bytes, so any size mismatch in an element's Read
    // corrupts the next count.
    int _cityStrongholdList_Length = rnp.ReadShort();
    cityStrongholdList = new ListCityStronghold[_cityStrongholdList_Length];
    for (int i = 0; i < _cityStrongholdList_Length; i++)
    {
      cityStrongholdList[i] = new ListCityStronghold();
      cityStrongholdList[i].Read(rnp);
    }
    int _cityPlayerList_Length = rnp.ReadShort();
    cityPlayerList = new ListCityPlayer[_cityPlayerList_Length];
    for (int i = 0; i < _cityPlayerList_Length; i++)
    {
      cityPlayerList[i] = new ListCityPlayer();
      cityPlayerList[i].Read(rnp);
    }
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1018);
    wnp.Write(status);
    wnp.Write(cityId);
    wnp.Write(castellanId);
    wnp.Write(gangId);
    wnp.Write(gangName);
    wnp.Write(gangIcon);
    wnp.Write(flagColor);
    wnp.Write(protectTime);
    wnp.Write(sendHornCdEndTime);
    // Each list gets its own count, written before its elements, in the same order Read expects:
    // strongholds first, then players.
    int _cityStrongholdList_Length = cityStrongholdList == null ? 0 : cityStrongholdList.Length;
    wnp.Write((Int16)_cityStrongholdList_Length);
    for (int i = 0; i < _cityStrongholdList_Length; i++)
    {
      cityStrongholdList[i].Write(wnp);
    }
    int _cityPlayerList_Length = cityPlayerList == null ? 0 : cityPlayerList.Length;
    wnp.Write((Int16)_cityPlayerList_Length);
    for (int i = 0; i < _cityPlayerList_Length; i++)
    {
      cityPlayerList[i].Write(wnp);
    }
  }
}
/// <summary>
/// Requests by a single Int32 id, sub id 1019.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_CITY_GET_STRONGHOLD_INFO_1019 : ProtocolBase
{
  public C3036_CG_CITY_GET_STRONGHOLD_INFO_1019()
  {
  }
  public Int32 id { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    id = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1019);
    wnp.Write(id);
  }
}
/// <summary>
/// 據點信息
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C3036_GC_CITY_GET_STRONGHOLD_INFO : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1020 = 30361020.
  /// </summary>
  public const Int32 CmdKey = 30361020;
  public C3036_GC_CITY_GET_STRONGHOLD_INFO()
  {
  }
  public Int16 status { get; set; }
  public Int32 id { get; set; }
  /// <summary>
  /// 据点类型 0 普通 1 战略
  /// </summary>
  public Int32 strongholdType { get; set; }
  /// <summary>
  /// 玩家-gmtId,据点-主将所属玩家gmtId
  /// </summary>
  public Int64 playerId { get; set; }
  public string name { get; set; }
  public Int32 iconId { get; set; }
  public string gangName { get; set; }
  /// <summary>
  /// 据点对应参加的加成比率
  /// </summary>
  public Single addPercent { get; set; }
  /// <summary>
  /// 编辑阵容冷却结束时间 
  /// </summary>
  public Int64 embattleCdEndTime { get; set; }
  /// <summary>
  /// 2011,据点主将:阵容据点,0:无阵容
  /// </summary>
  public Int32 strategosId { get; set; }
  /// <summary>
  /// 玩家-战力值，据点-主将战斗力,据点-0
  /// </summary>
  public Int32 sword { get; set; }
  public CityListCard[] cardList { get; set; }
  public listStrategosId[] strategosIdList { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    id = rnp.ReadInt();
    strongholdType = rnp.ReadInt();
    playerId = rnp.ReadLong();
    name = rnp.ReadString();
    iconId = rnp.ReadInt();
    gangName = rnp.ReadString();
    // A Single read with ReadFloat and written through the Single overload, so the two sides must
    // both treat it as a float.
    addPercent = rnp.ReadFloat();
    embattleCdEndTime = rnp.ReadLong();
    strategosId = rnp.ReadInt();
    sword = rnp.ReadInt();
    // cardList and strategosIdList are decoded back to back in this order; swapping either the
    // reads or the writes would misplace both lists.
    int _cardList_Length = rnp.ReadShort();
    cardList = new CityListCard[_cardList_Length];
    for (int i = 0; i < _cardList_Length; i++)
    {
      cardList[i] = new CityListCard();
      cardList[i].Read(rnp);
    }
    int _strategosIdList_Length = rnp.ReadShort();
    strategosIdList = new listStrategosId[_strategosIdList_Length];
    for (int i = 0; i < _strategosIdList_Length; i++)
    {
      strategosIdList[i] = new listStrategosId();
      strategosIdList[i].Read(rnp);
    }
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1020);
    wnp.Write(status);
    wnp.Write(id);
    wnp.Write(strongholdType);
    wnp.Write(playerId);
    wnp.Write(name);
    wnp.Write(iconId);
    wnp.Write(gangName);
    wnp.Write(addPercent);
    wnp.Write(embattleCdEndTime);
    wnp.Write(strategosId);
    wnp.Write(sword);
    // Null lists are written as count 0, matching the empty arrays Read produces.
    int _cardList_Length = cardList == null ? 0 : cardList.Length;
    wnp.Write((Int16)_cardList_Length);
    for (int i = 0; i < _cardList_Length; i++)
    {
      cardList[i].Write(wnp);
    }
    int _strategosIdList_Length = strategosIdList == null ? 0 : strategosIdList.Length;
    wnp.Write((Int16)_strategosIdList_Length);
    for (int i = 0; i < _strategosIdList_Length; i++)
    {
      strategosIdList[i].Write(wnp);
    }
  }
}
/// <summary>
/// 设置占领军信息
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_CITY_SET_HOLD_STRATEGOS_1021 : ProtocolBase
{
  public C3036_CG_CITY_SET_HOLD_STRATEGOS_1021()
  {
  }
  public Int32 strongholdId { get; set; }
  /// <summary>
  /// 将领id
  /// </summary>
  public Int32 strategosId { get; set; }
  /// <summary>
  /// Uses element type CityListCardId, which differs from CityListCard, the element type in the
  /// stronghold info message.
  /// </summary>
  public CityListCardId[] cardList { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    strongholdId = rnp.ReadInt();
    strategosId = rnp.ReadInt();
    // The card count follows the two Int32 fields, strongholdId then strategosId.
    int _cardList_Length = rnp.ReadShort();
    cardList = new CityListCardId[_cardList_Length];
    for (int i = 0; i < _cardList_Length; i++)
    {
      cardList[i] = new CityListCardId();
      cardList[i].Read(rnp);
    }
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1021);
    wnp.Write(strongholdId);
    wnp.Write(strategosId);
    // A null cardList sends zero cards.
    int _cardList_Length = cardList == null ? 0 : cardList.Length;
    wnp.Write((Int16)_cardList_Length);
    for (int i = 0; i < _cardList_Length; i++)
    {
      cardList[i].Write(wnp);
    }
  }
}
/// <summary>
/// 设置占领军信息
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_CITY_SET_HOLD_STRATEGOS : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1022 = 30361022; the body is only the status short.
  /// </summary>
  public const Int32 CmdKey = 30361022;
  public C3036_GC_CITY_SET_HOLD_STRATEGOS()
  {
  }
  public Int16 status { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1022);
    wnp.Write(status);
  }
}
/// <summary>
/// Carries no fields: Write sends just the header, and Read only skips it.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_CITY_GET_EMBATTLE_INFO_1023 : ProtocolBase
{
  public C3036_CG_CITY_GET_EMBATTLE_INFO_1023()
  {
  }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1023);
  }
}
/// <summary>
/// 编辑阵容返回
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C3036_GC_CITY_GET_EMBATTLE_INFO : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1024 = 30361024.
  /// </summary>
  public const Int32 CmdKey = 30361024;
  public C3036_GC_CITY_GET_EMBATTLE_INFO()
  {
  }
  public Int16 status { get; set; }
  /// <summary>
  /// 战力
  /// </summary>
  public Int32 sword { get; set; }
  public Int32 strategosId { get; set; }
  public Int32 leftBuyVitalityCount { get; set; }
  public listCityCardId[] cityCardIdList { get; set; }
  public listCurrCard[] currCardList { get; set; }
  public listCardId[] holdCards { get; set; }
  public listStrategosId[] strategosIdList { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    sword = rnp.ReadInt();
    strategosId = rnp.ReadInt();
    leftBuyVitalityCount = rnp.ReadInt();
    // Four lists follow in a fixed order: cityCardIdList, currCardList, holdCards,
    // strategosIdList. Each starts with its own Int16 count, so the order here must match Write.
    int _cityCardIdList_Length = rnp.ReadShort();
    cityCardIdList = new listCityCardId[_cityCardIdList_Length];
    for (int i = 0; i < _cityCardIdList_Length; i++)
    {
      cityCardIdList[i] = new listCityCardId();
      cityCardIdList[i].Read(rnp);
    }
    int _currCardList_Length = rnp.ReadShort();
    currCardList = new listCurrCard[_currCardList_Length];
    for (int i = 0; i < _currCardList_Length; i++)
    {
      currCardList[i] = new listCurrCard();
      currCardList[i].Read(rnp);
    }
    // holdCards uses the same listCardId element type as cardIdList in
    // C3036_CG_CITY_EMBATTLE_1025.
    int _holdCards_Length = rnp.ReadShort();
    holdCards = new listCardId[_holdCards_Length];
    for (int i = 0; i < _holdCards_Length; i++)
    {
      holdCards[i] = new listCardId();
      holdCards[i].Read(rnp);
    }
    int _strategosIdList_Length = rnp.ReadShort();
    strategosIdList = new listStrategosId[_strategosIdList_Length];
    for (int i = 0; i < _strategosIdList_Length; i++)
    {
      strategosIdList[i] = new listStrategosId();
      strategosIdList[i].Read(rnp);
    }
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1024);
    wnp.Write(status);
    wnp.Write(sword);
    wnp.Write(strategosId);
    wnp.Write(leftBuyVitalityCount);
    // For each of the four lists, null becomes count 0, and Write is called on every element of a
    // non-null list.
    int _cityCardIdList_Length = cityCardIdList == null ? 0 : cityCardIdList.Length;
    wnp.Write((Int16)_cityCardIdList_Length);
    for (int i = 0; i < _cityCardIdList_Length; i++)
    {
      cityCardIdList[i].Write(wnp);
    }
    int _currCardList_Length = currCardList == null ? 0 : currCardList.Length;
    wnp.Write((Int16)_currCardList_Length);
    for (int i = 0; i < _currCardList_Length; i++)
    {
      currCardList[i].Write(wnp);
    }
    int _holdCards_Length = holdCards == null ? 0 : holdCards.Length;
    wnp.Write((Int16)_holdCards_Length);
    for (int i = 0; i < _holdCards_Length; i++)
    {
      holdCards[i].Write(wnp);
    }
    int _strategosIdList_Length = strategosIdList == null ? 0 : strategosIdList.Length;
    wnp.Write((Int16)_strategosIdList_Length);
    for (int i = 0; i < _strategosIdList_Length; i++)
    {
      strategosIdList[i].Write(wnp);
    }
  }
}
/// <summary>
/// Sends strategosId then a counted list of listCardId entries, sub id 1025.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_CITY_EMBATTLE_1025 : ProtocolBase
{
  public C3036_CG_CITY_EMBATTLE_1025()
  {
  }
  /// <summary>
  /// 战略id
  /// </summary>
  public Int32 strategosId { get; set; }
  public listCardId[] cardIdList { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    strategosId = rnp.ReadInt();
    // A count of 0 yields an empty cardIdList, not null.
    int _cardIdList_Length = rnp.ReadShort();
    cardIdList = new listCardId[_cardIdList_Length];
    for (int i = 0; i < _cardIdList_Length; i++)
    {
      cardIdList[i] = new listCardId();
      cardIdList[i].Read(rnp);
    }
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1025);
    wnp.Write(strategosId);
    // A null cardIdList is written as count 0.
    int _cardIdList_Length = cardIdList == null ? 0 : cardIdList.Length;
    wnp.Write((Int16)_cardIdList_Length);
    for (int i = 0; i < _cardIdList_Length; i++)
    {
      cardIdList[i].Write(wnp);
    }
  }
}
/// <summary>
/// 编辑返回
/// </summary>
[System.Reflection.Obfuscation(Exclude = true)]
[CustomLuaClass]
public class C3036_GC_CITY_EMBATTLE : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1026 = 30361026.
  /// </summary>
  public const Int32 CmdKey = 30361026;
  public C3036_GC_CITY_EMBATTLE()
  {
  }
  public Int16 status { get; set; }
  /// <summary>
  /// 总的战力
  /// </summary>
  public Int32 sword { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    // sword is the only field after status.
    sword = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1026);
    wnp.Write(status);
    wnp.Write(sword);
  }
}
/// <summary>
/// Carries a single Int32 id, sub id 1027.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_ATTACK_CITY_1027 : ProtocolBase
{
  public C3036_CG_ATTACK_CITY_1027()
  {
  }
  public Int32 id { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    id = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1027);
    wnp.Write(id);
  }
}
/// <summary>
/// 攻城返回
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_ATTACK_CITY : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1028 = 30361028; the body is only the status short.
  /// </summary>
  public const Int32 CmdKey = 30361028;
  public C3036_GC_ATTACK_CITY()
  {
  }
  public Int16 status { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1028);
    wnp.Write(status);
  }
}
/// <summary>
/// Carries a single Int32 id, sub id 1029.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_CITY_GET_PRAISE_INFO_1029 : ProtocolBase
{
  public C3036_CG_CITY_GET_PRAISE_INFO_1029()
  {
  }
  public Int32 id { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    id = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1029);
    wnp.Write(id);
  }
}
/// <summary>
/// 膜拜信息
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_CITY_GET_PRAISE_INFO : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1030 = 30361030.
  /// </summary>
  public const Int32 CmdKey = 30361030;
  public C3036_GC_CITY_GET_PRAISE_INFO()
  {
  }
  /// <summary>
  /// 0:success
  /// </summary>
  public Int16 status { get; set; }
  public Int32 id { get; set; }
  public Int64 castellanId { get; set; }
  public string name { get; set; }
  public Int32 iconId { get; set; }
  public string notice { get; set; }
  public string gangName { get; set; }
  /// <summary>
  /// 是否膜拜
  /// </summary>
  public Int32 isPraise { get; set; }
  public Int32 leftPraiseCount { get; set; }
  public Int32 totalPraiseCount { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    id = rnp.ReadInt();
    castellanId = rnp.ReadLong();
    // Three strings, name, notice and gangName, are interleaved with the Int32 iconId, so each
    // ReadString must consume exactly its own string for iconId to line up.
    name = rnp.ReadString();
    iconId = rnp.ReadInt();
    notice = rnp.ReadString();
    gangName = rnp.ReadString();
    isPraise = rnp.ReadInt();
    leftPraiseCount = rnp.ReadInt();
    totalPraiseCount = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1030);
    wnp.Write(status);
    wnp.Write(id);
    wnp.Write(castellanId);
    wnp.Write(name);
    wnp.Write(iconId);
    wnp.Write(notice);
    wnp.Write(gangName);
    wnp.Write(isPraise);
    wnp.Write(leftPraiseCount);
    wnp.Write(totalPraiseCount);
  }
}
/// <summary>
/// Carries a single Int32 id, sub id 1031.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_CITY_PRAISE_1031 : ProtocolBase
{
  public C3036_CG_CITY_PRAISE_1031()
  {
  }
  public Int32 id { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    id = rnp.ReadInt();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1031);
    wnp.Write(id);
  }
}
/// <summary>
/// 膜拜
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_CITY_PRAISE : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1032 = 30361032.
  /// </summary>
  public const Int32 CmdKey = 30361032;
  public C3036_GC_CITY_PRAISE()
  {
  }
  public Int16 status { get; set; }
  /// <summary>
  /// 膜拜value
  /// </summary>
  public Int32 praiseVal { get; set; }
  public Int32 praiseCount { get; set; }
  /// <summary>
  /// 消耗元宝
  /// </summary>
  public Int32 diamond { get; set; }
  /// <summary>
  /// 消耗体力
  /// </summary>
  public Int32 tili { get; set; }
  /// <summary>
  /// 膜拜保护到期时间
  /// </summary>
  public Int64 protectEndTime { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    praiseVal = rnp.ReadInt();
    praiseCount = rnp.ReadInt();
    diamond = rnp.ReadInt();
    tili = rnp.ReadInt();
    // The only Int64 in this message, and the last field, so it closes the body.
    protectEndTime = rnp.ReadLong();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1032);
    wnp.Write(status);
    wnp.Write(praiseVal);
    wnp.Write(praiseCount);
    wnp.Write(diamond);
    wnp.Write(tili);
    wnp.Write(protectEndTime);
  }
}
/// <summary>
/// Sends cityId, then the notice text as a string, sub id 1033.
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_CG_SET_CITY_NOTICE_1033 : ProtocolBase
{
  public C3036_CG_SET_CITY_NOTICE_1033()
  {
  }
  public Int32 cityId { get; set; }
  public string notice { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    cityId = rnp.ReadInt();
    notice = rnp.ReadString();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1033);
    wnp.Write(cityId);
    wnp.Write(notice);
  }
}
/// <summary>
/// 设置城计公告返回
/// </summary>
[CustomLuaClass]
[System.Reflection.Obfuscation(Exclude = true)]
public class C3036_GC_SET_CITY_NOTICE : ProtocolBase
{
  /// <summary>
  /// 3036 * 10000 + 1034 = 30361034.
  /// </summary>
  public const Int32 CmdKey = 30361034;
  public C3036_GC_SET_CITY_NOTICE()
  {
  }
  public Int16 status { get; set; }
  public string notice { get; set; }
  [DoNotToLua]
  public override void Read(ReadNetPacket rnp)
  {
    rnp.ReadShort(); rnp.ReadShort();
    status = rnp.ReadShort();
    // The notice string follows status, so the reply carries the text back along with the status.
    notice = rnp.ReadString();
  }
  [DoNotToLua]
  public override void Write(WriteNetPacket wnp)
  {
    wnp.Write((Int16)3036); wnp.Write((Int16)1034);
    wnp.Write(status);
    wnp.Write(notice);
  }
}
