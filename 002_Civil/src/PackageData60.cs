/*
 * Defines message records that are turned into and out of network packets. Each class derives from
 * ProtocolBase, keeps its fields as public auto-properties, and overrides Read to fill them from a
 * ReadNetPacket and Write to emit them to a WriteNetPacket. Within a class, Read and Write walk
 * the fields in one fixed order, so a record only round-trips while both lists match.
 * Variable-length members are sent as a short count followed by each element's own Write. They are
 * decoded by allocating that many fresh elements and calling Read on each. Records nest this way:
 * rewards inside goods, sweeps and explorations; equipment and attributes inside cards; text
 * parameters inside war logs.
 */
using Net.Package;
using System.Reflection;

/// <summary>
/// Discounted shop entry laid out as an int goodId, a counted list of listReward records, then four
/// int counters; Read and Write keep this exact layout so the record round-trips.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listDiscountGoods : ProtocolBase
{
    public listDiscountGoods()
    {

    }



    public int goodId
    {
        get;
        set;
    }


    /// <summary>
    /// Holds whatever Read last allocated, so after Read it is never null, only possibly empty.
    /// Write also accepts null and sends it as a zero count.
    /// </summary>
    public listReward[] rewardList
    {
        get;
        set;
    }


    public int oriPrice
    {
        get;
        set;
    }


    public int price
    {
        get;
        set;
    }


    public int remainBuyCount
    {
        get;
        set;
    }


    public int totalBuyCount
    {
        get;
        set;
    }


    /// <summary>
    /// Consumes fields strictly in wire order: goodId, a short reward count, that many listReward
    /// bodies, then oriPrice, price, remainBuyCount and totalBuyCount. For example, a count of 2
    /// means two listReward.Read calls run before oriPrice is read, so any reordering here shifts
    /// every later field.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.goodId = rnp.ReadInt();
        // The count arrives as a short and widens to int. A negative value makes the array
        // allocation below throw an OverflowException, and a zero count yields an empty array
        // rather than null.
        int rewardListLength = rnp.ReadShort();

        // A new array replaces any previous list, so reading into a reused instance discards the
        // old rewards instead of merging with them.
        this.rewardList = new listReward[rewardListLength];

        for (int i = 0; i < rewardListLength; ++i)
        {
            // Each slot is created before its Read call because a new reference array starts
            // filled with nulls.
            this.rewardList[i] = new listReward();
            this.rewardList[i].Read(rnp);
        }

        this.oriPrice = rnp.ReadInt();
        this.price = rnp.ReadInt();
        this.remainBuyCount = rnp.ReadInt();
        this.totalBuyCount = rnp.ReadInt();
    }
    /// <summary>
    /// Mirror of Read, with the same field order and the same short-prefixed list encoding.
    /// </summary>
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.goodId);
        // A null list is sent as count 0, so a null list that is written and read back becomes an
        // empty array, not null.
        int rewardListLength = (this.rewardList == null) ? 0 : this.rewardList.Length;
        // In the default unchecked context the cast keeps only the low 16 bits, so the list length
        // must stay within short range (at most 32767) for Read to recover the same count.
        wnp.Write((short)rewardListLength);
        for (int i = 0; i < rewardListLength; ++i)
        {
            // Every element up to the length must be non-null; a null slot throws here after
            // goodId and the count have already gone into wnp.
            this.rewardList[i].Write(wnp);
        }

        // These scalars must follow the list here as they do in Read, since Read only reaches them
        // after consuming every reward.
        wnp.Write(this.oriPrice);
        wnp.Write(this.price);
        wnp.Write(this.remainBuyCount);
        wnp.Write(this.totalBuyCount);
    }





}

/// <summary>
/// Reward triple used inside listDiscountGoods, laid out as type, id, count. RewardList carries the
/// same three ints in the order type, count, id, so the two classes are not interchangeable on the
/// wire.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listReward : ProtocolBase
{
    public listReward()
    {

    }



    public int rewardType
    {
        get;
        set;
    }


    public int rewardId
    {
        get;
        set;
    }


    public int rewardCount
    {
        get;
        set;
    }


    /// <summary>
    /// Three ints in declared order with no count or length prefix, so only the enclosing record's
    /// list count tells the reader how many of these follow.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.rewardType = rnp.ReadInt();
        this.rewardId = rnp.ReadInt();
        this.rewardCount = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.rewardType);
        wnp.Write(this.rewardId);
        wnp.Write(this.rewardCount);
    }





}

/// <summary>
/// Pairs a one-byte activityType with an int count.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class mapActivity : ProtocolBase
{
    public mapActivity()
    {

    }



    public byte activityType
    {
        get;
        set;
    }


    public int count
    {
        get;
        set;
    }


    /// <summary>
    /// Uses ReadByte to match the byte property. The Write overload below is picked by the
    /// property's declared type, so widening activityType means changing the property and this
    /// ReadByte call together.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.activityType = rnp.ReadByte();
        this.count = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.activityType);
        wnp.Write(this.count);
    }





}

/// <summary>
/// Ranking row made of a long playerId, a string name and four ints, all flat with no nested lists.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listActivityRanklist : ProtocolBase
{
    public listActivityRanklist()
    {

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


    public int icon
    {
        get;
        set;
    }


    public int ranking
    {
        get;
        set;
    }


    public int battleScore
    {
        get;
        set;
    }


    public int resultScore
    {
        get;
        set;
    }


    /// <summary>
    /// The name is read second, between the long id and the int icon, so Write must emit the string
    /// at the same position for the four ints after it to line up.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.playerId = rnp.ReadLong();
        this.name = rnp.ReadString();
        this.icon = rnp.ReadInt();
        this.ranking = rnp.ReadInt();
        this.battleScore = rnp.ReadInt();
        this.resultScore = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.playerId);
        wnp.Write(this.name);
        wnp.Write(this.icon);
        wnp.Write(this.ranking);
        wnp.Write(this.battleScore);
        wnp.Write(this.resultScore);
    }





}

/// <summary>
/// Dungeon entry with an int dunModelId, a one-byte dunState and an int integral value.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listChannelDun : ProtocolBase
{
    public listChannelDun()
    {

    }



    public int dunModelId
    {
        get;
        set;
    }


    public byte dunState
    {
        get;
        set;
    }


    public int integral
    {
        get;
        set;
    }


    /// <summary>
    /// The order is int, byte, int; the middle byte is read with ReadByte and written through the
    /// byte overload of Write, and both must keep that width.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.dunModelId = rnp.ReadInt();
        this.dunState = rnp.ReadByte();
        this.integral = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.dunModelId);
        wnp.Write(this.dunState);
        wnp.Write(this.integral);
    }





}

/// <summary>
/// Sweep result that is only a counted list of RewardList entries; nothing precedes the count, so
/// the first value read is the short length.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listSweep : ProtocolBase
{
    public listSweep()
    {

    }



    public RewardList[] rewardList
    {
        get;
        set;
    }


    /// <summary>
    /// For a count of 3, three RewardList objects are created and each reads its own type, count
    /// and id, so nine ints follow the count.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        int rewardListLength = rnp.ReadShort();

        this.rewardList = new RewardList[rewardListLength];

        for (int i = 0; i < rewardListLength; ++i)
        {
            this.rewardList[i] = new RewardList();
            this.rewardList[i].Read(rnp);
        }
    }
    /// <summary>
    /// Sends 0 for a null list. The short cast limits the list to 32767 entries for a faithful
    /// round trip, and each entry must be non-null.
    /// </summary>
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        int rewardListLength = (this.rewardList == null) ? 0 : this.rewardList.Length;
        wnp.Write((short)rewardListLength);
        for (int i = 0; i < rewardListLength; ++i)
        {
            this.rewardList[i].Write(wnp);
        }
    }





}

/// <summary>
/// Reward triple used by listSweep, listCitySweep and ExploreList, with wire order type, count, id,
/// which differs from listReward's order.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class RewardList : ProtocolBase
{
    public RewardList()
    {

    }



    public int type
    {
        get;
        set;
    }


    public int count
    {
        get;
        set;
    }


    public int id
    {
        get;
        set;
    }


    /// <summary>
    /// The field order here is the wire order and does not follow listReward. Swapping count and id
    /// would silently misread every reward in the three containers.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.type = rnp.ReadInt();
        this.count = rnp.ReadInt();
        this.id = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.type);
        wnp.Write(this.count);
        wnp.Write(this.id);
    }





}

/// <summary>
/// Event placement record: an int eventId, a short modelId and an int position.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listEvent : ProtocolBase
{
    public listEvent()
    {

    }



    public int eventId
    {
        get;
        set;
    }


    public short modelId
    {
        get;
        set;
    }


    public int position
    {
        get;
        set;
    }


    /// <summary>
    /// modelId is the one short between two ints. ReadShort here and the short overload of Write
    /// must stay paired, or position would be read from the wrong place.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.eventId = rnp.ReadInt();
        this.modelId = rnp.ReadShort();
        this.position = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.eventId);
        wnp.Write(this.modelId);
        wnp.Write(this.position);
    }





}

/// <summary>
/// Black market slot of four ints, read and written in the same order: id, itemId, outputId,
/// leftNum.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listBlackmarket : ProtocolBase
{
    public listBlackmarket()
    {

    }



    public int id
    {
        get;
        set;
    }


    public int itemId
    {
        get;
        set;
    }


    public int outputId
    {
        get;
        set;
    }


    public int leftNum
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.id = rnp.ReadInt();
        this.itemId = rnp.ReadInt();
        this.outputId = rnp.ReadInt();
        this.leftNum = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.id);
        wnp.Write(this.itemId);
        wnp.Write(this.outputId);
        wnp.Write(this.leftNum);
    }





}

/// <summary>
/// Largest record here: eleven scalar fields of mixed widths followed by two counted lists,
/// equipment first and attributes second.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCard : ProtocolBase
{
    public listCard()
    {

    }



    public int cardModelId
    {
        get;
        set;
    }


    /// <summary>
    /// cardStar is a short here, while CityListCard.cardStar is a byte, so the same name has
    /// different wire widths in the two records.
    /// </summary>
    public short cardStar
    {
        get;
        set;
    }


    public byte cardQuality
    {
        get;
        set;
    }


    public int grade
    {
        get;
        set;
    }


    public int cardSword
    {
        get;
        set;
    }


    public byte cardAcquire
    {
        get;
        set;
    }


    public byte cardMark
    {
        get;
        set;
    }


    public byte cardRedHot
    {
        get;
        set;
    }


    public short convertNum
    {
        get;
        set;
    }


    public short cardItemNum
    {
        get;
        set;
    }


    public short risingStarNum
    {
        get;
        set;
    }


    public listEquip[] equipList
    {
        get;
        set;
    }


    public listAttr[] attrList
    {
        get;
        set;
    }


    /// <summary>
    /// Reads the scalars first, then equipList with its own short count, then attrList with a
    /// second count. The attribute count is only reached after all equipment entries are consumed.
    /// For example, counts of 2 and 1 read two itemIds, then a short, then one string-and-float
    /// pair.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.cardModelId = rnp.ReadInt();
        this.cardStar = rnp.ReadShort();
        this.cardQuality = rnp.ReadByte();
        this.grade = rnp.ReadInt();
        this.cardSword = rnp.ReadInt();
        this.cardAcquire = rnp.ReadByte();
        this.cardMark = rnp.ReadByte();
        this.cardRedHot = rnp.ReadByte();
        this.convertNum = rnp.ReadShort();
        this.cardItemNum = rnp.ReadShort();
        this.risingStarNum = rnp.ReadShort();
        // Each list has its own count, so a zero equipment count still leaves the attribute count
        // as the next value read.
        int equipListLength = rnp.ReadShort();

        this.equipList = new listEquip[equipListLength];

        for (int i = 0; i < equipListLength; ++i)
        {
            this.equipList[i] = new listEquip();
            this.equipList[i].Read(rnp);
        }

        int attrListLength = rnp.ReadShort();

        // Both arrays are freshly allocated, so after Read neither list is null.
        this.attrList = new listAttr[attrListLength];

        for (int i = 0; i < attrListLength; ++i)
        {
            this.attrList[i] = new listAttr();
            this.attrList[i].Read(rnp);
        }
    }
    /// <summary>
    /// Writes the same eleven scalars and then the two lists in Read's order. Each list is prefixed
    /// by its own short count, and a null list is sent as zero.
    /// </summary>
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.cardModelId);
        wnp.Write(this.cardStar);
        wnp.Write(this.cardQuality);
        wnp.Write(this.grade);
        wnp.Write(this.cardSword);
        wnp.Write(this.cardAcquire);
        wnp.Write(this.cardMark);
        wnp.Write(this.cardRedHot);
        wnp.Write(this.convertNum);
        wnp.Write(this.cardItemNum);
        wnp.Write(this.risingStarNum);
        // The equipment length is computed separately from the attribute length, so one list being
        // null does not affect how the other is written.
        int equipListLength = (this.equipList == null) ? 0 : this.equipList.Length;
        wnp.Write((short)equipListLength);
        for (int i = 0; i < equipListLength; ++i)
        {
            this.equipList[i].Write(wnp);
        }

        int attrListLength = (this.attrList == null) ? 0 : this.attrList.Length;
        wnp.Write((short)attrListLength);
        for (int i = 0; i < attrListLength; ++i)
        {
            this.attrList[i].Write(wnp);
        }
    }





}

/// <summary>
/// Equipment entry carrying a single int itemId, used as the element type of listCard.equipList.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listEquip : ProtocolBase
{
    public listEquip()
    {

    }



    public int itemId
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.itemId = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.itemId);
    }





}

/// <summary>
/// Attribute pair of a string attrId and a float attrValue, used as list elements by listCard and
/// listStrategosAdd.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listAttr : ProtocolBase
{
    public listAttr()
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


    /// <summary>
    /// The string comes first, so the float is read only after ReadString has consumed the whole
    /// attrId.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.attrId = rnp.ReadString();
        this.attrValue = rnp.ReadFloat();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.attrId);
        wnp.Write(this.attrValue);
    }





}

/// <summary>
/// Pairs an int strategosId with a counted listAttr list, encoded as the id first and then the
/// count.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listStrategosAdd : ProtocolBase
{
    public listStrategosAdd()
    {

    }



    public int strategosId
    {
        get;
        set;
    }


    public listAttr[] attrList
    {
        get;
        set;
    }


    /// <summary>
    /// Reads the id, a short count, then that many listAttr entries; a zero count produces an empty
    /// array rather than null.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.strategosId = rnp.ReadInt();
        int attrListLength = rnp.ReadShort();

        this.attrList = new listAttr[attrListLength];

        for (int i = 0; i < attrListLength; ++i)
        {
            this.attrList[i] = new listAttr();
            this.attrList[i].Read(rnp);
        }
    }
    /// <summary>
    /// Sends a null attrList as count 0. Entries must be non-null and the length must fit in a
    /// short.
    /// </summary>
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.strategosId);
        int attrListLength = (this.attrList == null) ? 0 : this.attrList.Length;
        wnp.Write((short)attrListLength);
        for (int i = 0; i < attrListLength; ++i)
        {
            this.attrList[i].Write(wnp);
        }
    }





}

/// <summary>
/// Single int section_id; listChaos carries a field with the same name.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listChestSection : ProtocolBase
{
    public listChestSection()
    {

    }



    public int section_id
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.section_id = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.section_id);
    }





}

/// <summary>
/// Chaos stage entry: two ints followed by two single bytes, state and star.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listChaos : ProtocolBase
{
    public listChaos()
    {

    }



    public int chaos_id
    {
        get;
        set;
    }


    public int section_id
    {
        get;
        set;
    }


    public byte state
    {
        get;
        set;
    }


    public byte star
    {
        get;
        set;
    }


    /// <summary>
    /// The two bytes come last, after both ints, and Write must send them in the same
    /// state-then-star order.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.chaos_id = rnp.ReadInt();
        this.section_id = rnp.ReadInt();
        this.state = rnp.ReadByte();
        this.star = rnp.ReadByte();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.chaos_id);
        wnp.Write(this.section_id);
        wnp.Write(this.state);
        wnp.Write(this.star);
    }





}

/// <summary>
/// Holds one int group value.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCityGroup : ProtocolBase
{
    public listCityGroup()
    {

    }



    public int group
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.group = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.group);
    }





}

/// <summary>
/// City dungeon entry: an int id followed by a one-byte star.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCityDungeon : ProtocolBase
{
    public listCityDungeon()
    {

    }



    public int id
    {
        get;
        set;
    }


    public byte star
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.id = rnp.ReadInt();
        this.star = rnp.ReadByte();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.id);
        wnp.Write(this.star);
    }





}

/// <summary>
/// City status record with mixed widths: an int id, a byte isAttack, an int isSelf, a long
/// castellanId, a string gangName, two ints, a long protectEndTime and a final int isPraise.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCity : ProtocolBase
{
    public listCity()
    {

    }



    public int id
    {
        get;
        set;
    }


    /// <summary>
    /// isAttack is a byte while isSelf and isPraise are ints, so similarly named flags take
    /// different widths on the wire.
    /// </summary>
    public byte isAttack
    {
        get;
        set;
    }


    public int isSelf
    {
        get;
        set;
    }


    public long castellanId
    {
        get;
        set;
    }


    public string gangName
    {
        get;
        set;
    }


    public int gangIcon
    {
        get;
        set;
    }


    public int flagColor
    {
        get;
        set;
    }


    public long protectEndTime
    {
        get;
        set;
    }


    public int isPraise
    {
        get;
        set;
    }


    /// <summary>
    /// Nine fields in fixed order. The string gangName sits in the middle, so changing its position
    /// shifts the four fields after it.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.id = rnp.ReadInt();
        this.isAttack = rnp.ReadByte();
        this.isSelf = rnp.ReadInt();
        this.castellanId = rnp.ReadLong();
        this.gangName = rnp.ReadString();
        this.gangIcon = rnp.ReadInt();
        this.flagColor = rnp.ReadInt();
        this.protectEndTime = rnp.ReadLong();
        this.isPraise = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.id);
        wnp.Write(this.isAttack);
        wnp.Write(this.isSelf);
        wnp.Write(this.castellanId);
        wnp.Write(this.gangName);
        wnp.Write(this.gangIcon);
        wnp.Write(this.flagColor);
        wnp.Write(this.protectEndTime);
        wnp.Write(this.isPraise);
    }





}

/// <summary>
/// City chest entry: an int id and a one-byte isReceive.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class cityChestList : ProtocolBase
{
    public cityChestList()
    {

    }



    public int id
    {
        get;
        set;
    }


    public byte isReceive
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.id = rnp.ReadInt();
        this.isReceive = rnp.ReadByte();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.id);
        wnp.Write(this.isReceive);
    }





}

/// <summary>
/// City sweep result: a byte times value followed by a counted RewardList list.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCitySweep : ProtocolBase
{
    public listCitySweep()
    {

    }



    public byte times
    {
        get;
        set;
    }


    public RewardList[] rewardList
    {
        get;
        set;
    }


    /// <summary>
    /// times is read before the count, unlike listSweep, where the count comes first. For a count
    /// of 2, the reader consumes one byte, one short, then two RewardList triples.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.times = rnp.ReadByte();
        int rewardListLength = rnp.ReadShort();

        this.rewardList = new RewardList[rewardListLength];

        for (int i = 0; i < rewardListLength; ++i)
        {
            this.rewardList[i] = new RewardList();
            this.rewardList[i].Read(rnp);
        }
    }
    /// <summary>
    /// Mirrors Read: the byte, a short count (0 when the list is null), then each RewardList. The
    /// length must fit in a short.
    /// </summary>
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.times);
        int rewardListLength = (this.rewardList == null) ? 0 : this.rewardList.Length;
        wnp.Write((short)rewardListLength);
        for (int i = 0; i < rewardListLength; ++i)
        {
            this.rewardList[i].Write(wnp);
        }
    }





}

/// <summary>
/// Same layout as listSweep: only a short count and that many RewardList entries, with nothing
/// before or after.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class ExploreList : ProtocolBase
{
    public ExploreList()
    {

    }



    public RewardList[] rewardList
    {
        get;
        set;
    }


    /// <summary>
    /// An empty list reads as a zero-length array rather than null.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        int rewardListLength = rnp.ReadShort();

        this.rewardList = new RewardList[rewardListLength];

        for (int i = 0; i < rewardListLength; ++i)
        {
            this.rewardList[i] = new RewardList();
            this.rewardList[i].Read(rnp);
        }
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        int rewardListLength = (this.rewardList == null) ? 0 : this.rewardList.Length;
        wnp.Write((short)rewardListLength);
        for (int i = 0; i < rewardListLength; ++i)
        {
            this.rewardList[i].Write(wnp);
        }
    }





}

/// <summary>
/// City stronghold record of fourteen fields mixing ints, longs, three strings and a trailing byte,
/// with no nested lists.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class ListCityStronghold : ProtocolBase
{
    public ListCityStronghold()
    {

    }



    public int id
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


    public long gangId
    {
        get;
        set;
    }


    public string gangName
    {
        get;
        set;
    }


    public int gangIcon
    {
        get;
        set;
    }


    public int gangColor
    {
        get;
        set;
    }


    public int strongholdType
    {
        get;
        set;
    }


    public int index
    {
        get;
        set;
    }


    public int playerIconId
    {
        get;
        set;
    }


    public long attackId
    {
        get;
        set;
    }


    public long attackGangId
    {
        get;
        set;
    }


    public string attackName
    {
        get;
        set;
    }


    public byte isFire
    {
        get;
        set;
    }


    /// <summary>
    /// Reads in declared order. The three strings are interleaved with the longs and ints, so each
    /// must be consumed at its place for playerIconId, attackId and the fields after them to line
    /// up.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.id = rnp.ReadInt();
        this.playerId = rnp.ReadLong();
        this.playerName = rnp.ReadString();
        this.gangId = rnp.ReadLong();
        this.gangName = rnp.ReadString();
        this.gangIcon = rnp.ReadInt();
        this.gangColor = rnp.ReadInt();
        this.strongholdType = rnp.ReadInt();
        this.index = rnp.ReadInt();
        this.playerIconId = rnp.ReadInt();
        this.attackId = rnp.ReadLong();
        this.attackGangId = rnp.ReadLong();
        this.attackName = rnp.ReadString();
        this.isFire = rnp.ReadByte();
    }
    /// <summary>
    /// Writes exactly the sequence Read consumes, ending with the isFire byte.
    /// </summary>
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.id);
        wnp.Write(this.playerId);
        wnp.Write(this.playerName);
        wnp.Write(this.gangId);
        wnp.Write(this.gangName);
        wnp.Write(this.gangIcon);
        wnp.Write(this.gangColor);
        wnp.Write(this.strongholdType);
        wnp.Write(this.index);
        wnp.Write(this.playerIconId);
        wnp.Write(this.attackId);
        wnp.Write(this.attackGangId);
        wnp.Write(this.attackName);
        wnp.Write(this.isFire);
    }





}

/// <summary>
/// City player row: two longs, a string name, two ints and one byte.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class ListCityPlayer : ProtocolBase
{
    public ListCityPlayer()
    {

    }



    public long playerId
    {
        get;
        set;
    }


    public long gangId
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


    public int level
    {
        get;
        set;
    }


    public byte isBattle
    {
        get;
        set;
    }


    /// <summary>
    /// playerId and gangId are both longs read back to back, so swapping them would not fail; it
    /// would silently exchange the values.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.playerId = rnp.ReadLong();
        this.gangId = rnp.ReadLong();
        this.name = rnp.ReadString();
        this.iconId = rnp.ReadInt();
        this.level = rnp.ReadInt();
        this.isBattle = rnp.ReadByte();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.playerId);
        wnp.Write(this.gangId);
        wnp.Write(this.name);
        wnp.Write(this.iconId);
        wnp.Write(this.level);
        wnp.Write(this.isBattle);
    }





}

/// <summary>
/// Card summary: an int cardId followed by two bytes, quality and then star.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class CityListCard : ProtocolBase
{
    public CityListCard()
    {

    }



    public int cardId
    {
        get;
        set;
    }


    public byte cardQuality
    {
        get;
        set;
    }


    public byte cardStar
    {
        get;
        set;
    }


    /// <summary>
    /// Quality is read before star. Both are single bytes, so a swap would pass unnoticed and
    /// simply exchange the values.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.cardId = rnp.ReadInt();
        this.cardQuality = rnp.ReadByte();
        this.cardStar = rnp.ReadByte();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.cardId);
        wnp.Write(this.cardQuality);
        wnp.Write(this.cardStar);
    }





}

/// <summary>
/// Wraps a single int strategosId, the same wire layout as CityListStrategos.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listStrategosId : ProtocolBase
{
    public listStrategosId()
    {

    }



    public int strategosId
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.strategosId = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.strategosId);
    }





}

/// <summary>
/// Single int cardId; listCurrCard and listCardId share this exact layout.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class CityListCardId : ProtocolBase
{
    public CityListCardId()
    {

    }



    public int cardId
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.cardId = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.cardId);
    }





}

/// <summary>
/// An int cardId paired with an int vitality, in that order.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCityCardId : ProtocolBase
{
    public listCityCardId()
    {

    }



    public int cardId
    {
        get;
        set;
    }


    public int vitality
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.cardId = rnp.ReadInt();
        this.vitality = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.cardId);
        wnp.Write(this.vitality);
    }





}

[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCurrCard : ProtocolBase
{
    public listCurrCard()
    {

    }



    public int cardId
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.cardId = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.cardId);
    }





}

[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCardId : ProtocolBase
{
    public listCardId()
    {

    }



    public int cardId
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.cardId = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.cardId);
    }





}

/// <summary>
/// City shop entry: six ints followed by a long cdEndTime.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCityGoods : ProtocolBase
{
    public listCityGoods()
    {

    }



    public int id
    {
        get;
        set;
    }


    public int itemId
    {
        get;
        set;
    }


    public int itemCount
    {
        get;
        set;
    }


    public int crystal
    {
        get;
        set;
    }


    public int limitLevel
    {
        get;
        set;
    }


    public int goodsCount
    {
        get;
        set;
    }


    public long cdEndTime
    {
        get;
        set;
    }


    /// <summary>
    /// cdEndTime is last, so Read fetches the six ints first and then calls ReadLong.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.id = rnp.ReadInt();
        this.itemId = rnp.ReadInt();
        this.itemCount = rnp.ReadInt();
        this.crystal = rnp.ReadInt();
        this.limitLevel = rnp.ReadInt();
        this.goodsCount = rnp.ReadInt();
        this.cdEndTime = rnp.ReadLong();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.id);
        wnp.Write(this.itemId);
        wnp.Write(this.itemCount);
        wnp.Write(this.crystal);
        wnp.Write(this.limitLevel);
        wnp.Write(this.goodsCount);
        wnp.Write(this.cdEndTime);
    }





}

/// <summary>
/// War log entry: an int logId, a long logTime and a counted list of mapTextParams entries.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCityWarLog : ProtocolBase
{
    public listCityWarLog()
    {

    }



    public int logId
    {
        get;
        set;
    }


    public long logTime
    {
        get;
        set;
    }


    public mapTextParams[] textParamsMap
    {
        get;
        set;
    }


    /// <summary>
    /// The id and time come first, then the short count and each mapTextParams read in turn; a
    /// count of 0 leaves an empty array.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.logId = rnp.ReadInt();
        this.logTime = rnp.ReadLong();
        int textParamsMapLength = rnp.ReadShort();

        this.textParamsMap = new mapTextParams[textParamsMapLength];

        for (int i = 0; i < textParamsMapLength; ++i)
        {
            this.textParamsMap[i] = new mapTextParams();
            this.textParamsMap[i].Read(rnp);
        }
    }
    /// <summary>
    /// Sends a null textParamsMap as count 0. Each entry must be non-null and the length must fit
    /// in a short.
    /// </summary>
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.logId);
        wnp.Write(this.logTime);
        int textParamsMapLength = (this.textParamsMap == null) ? 0 : this.textParamsMap.Length;
        wnp.Write((short)textParamsMapLength);
        for (int i = 0; i < textParamsMapLength; ++i)
        {
            this.textParamsMap[i].Write(wnp);
        }
    }





}

/// <summary>
/// Single int cityId.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listCityId : ProtocolBase
{
    public listCityId()
    {

    }



    public int cityId
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.cityId = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.cityId);
    }





}

/// <summary>
/// Single int strategosId, the same wire layout as listStrategosId.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class CityListStrategos : ProtocolBase
{
    public CityListStrategos()
    {

    }



    public int strategosId
    {
        get;
        set;
    }


    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.strategosId = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.strategosId);
    }





}

/// <summary>
/// Item row: an int itemId, two bytes (isBuy and consume), then two ints (number and outputId).
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listItem : ProtocolBase
{
    public listItem()
    {

    }



    public int itemId
    {
        get;
        set;
    }


    public byte isBuy
    {
        get;
        set;
    }


    public byte consume
    {
        get;
        set;
    }


    public int number
    {
        get;
        set;
    }


    public int outputId
    {
        get;
        set;
    }


    /// <summary>
    /// The two bytes sit between the int fields, so they must be read with ReadByte exactly there
    /// for number and outputId to decode correctly.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.itemId = rnp.ReadInt();
        this.isBuy = rnp.ReadByte();
        this.consume = rnp.ReadByte();
        this.number = rnp.ReadInt();
        this.outputId = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.itemId);
        wnp.Write(this.isBuy);
        wnp.Write(this.consume);
        wnp.Write(this.number);
        wnp.Write(this.outputId);
    }





}

/// <summary>
/// Contest room row that opens with two strings, then an int iconId, a long goldPool and an int
/// rewardGold.
/// </summary>
[CustomLuaClass]
[Obfuscation(Exclude = true)]
public class listContestRoom : ProtocolBase
{
    public listContestRoom()
    {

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


    public int iconId
    {
        get;
        set;
    }


    public long goldPool
    {
        get;
        set;
    }


    public int rewardGold
    {
        get;
        set;
    }


    /// <summary>
    /// Both strings are read before any number. goldPool uses ReadLong while rewardGold uses
    /// ReadInt, and Write picks matching overloads from the property types.
    /// </summary>
    [DoNotToLua]
    public override void Read(ReadNetPacket rnp)
    {
        this.name = rnp.ReadString();
        this.serverName = rnp.ReadString();
        this.iconId = rnp.ReadInt();
        this.goldPool = rnp.ReadLong();
        this.rewardGold = rnp.ReadInt();
    }
    [DoNotToLua]
    public override void Write(WriteNetPacket wnp)
    {
        wnp.Write(this.name);
        wnp.Write(this.serverName);
        wnp.Write(this.iconId);
        wnp.Write(this.goldPool);
        wnp.Write(this.rewardGold);
    }





}
