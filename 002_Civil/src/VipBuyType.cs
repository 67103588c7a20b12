/// <summary>
/// The purchases whose daily count the VIP level limits (VipBuyData keeps one limit table for each).
/// FATIGUE (rations) and VipBuyType2 (war-god dungeon) are the names two callers use for the same tables.
/// </summary>
public enum VipBuyType
{
	Gold,
	Ration,
	BigSail,
	WarGodDungeon,
	FATIGUE = Ration,
	VipBuyType2 = WarGodDungeon,
}
