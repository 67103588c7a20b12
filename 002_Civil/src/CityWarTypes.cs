/// <summary>The kinds of stronghold in a city (config city_war_stronghold.strongholdType): the gate is 0,
/// the ordinary strongholds that defenders hold are 1 (MyCitySystemVo.GetDefendNum), the palace 2.</summary>
public enum CityWarStrongholdType
{
	GATE = 0,
	STRONGHOLD = 1,
	PALACE = 2,
}

/// <summary>The type of a city war reward row (RewardList.type), in RewardType's numbering.</summary>
public enum CityWarAwardType
{
	Item = RewardType.ITEM,
	Card = RewardType.CARD,
}

/// <summary>Item types under the names the city war rows use (ItemType's numbering).</summary>
public enum ITEM_TYPE
{
	MATRIX_STORE = ItemType.matrixstone,
}

public class ItemModel
{
	public enum ItemType
	{
		FUWEN = global::ItemType.matrixstone,
	}
}

/// <summary>Whose notice GangNoticePanel edits.</summary>
public enum NoticeType
{
	GANG_NOTICE,
	CITYWAR_NOTICE,
}

/// <summary>The string keys (LS.Str) that the city war screens name; each key is its own name.</summary>
public static class StringKey
{
	public const string ex_c_city_war_ui_desc_8 = "ex_c_city_war_ui_desc_8";
	public const string common_buy = "common_buy";
	public const string button_qr = "button_qr";
	public const string castellan_color_title = "castellan_color_title";
	public const string gang_war_ZhanDou = "gang_war_ZhanDou";
	public const string file_cs_GangMemberItem_3 = "file_cs_GangMemberItem_3";
}

/// <summary>Config table names (DATA file names) that the city war screens name.</summary>
public static class ConfigName
{
	public const string City_buy_vilatity = "city_buy_vilatity";
	public const string Card = "card";
}

/// <summary>Whether the player owns a card (CardVO.CardAcquire: 1 owned, as the lineups read it).</summary>
public enum CardAcquireStatus
{
	NotOwn = 0,
	Own = 1,
}

/// <summary>A defensive lineup slot's state (CityWarLineupCard.State).</summary>
public enum CardSitStatus
{
	EMPTY = 0,
	LINEUPED = 1,
	LOCKED = 2,
}
