/// <summary>Message keys of the tower replies, by name; each value is the reply's CmdKey.</summary>
public enum ProtocolCode
{
	GC_TOWER_SYSTEM = 20801002,
	GC_TOWER_EXCHANGE_RESULT = 20801008,
	GC_TOWER_REWARD_RESULT = 20801010,
	GC_TOWER_SHOP_BUY = 20801016,
	GC_TOWER_LEVELUP = 20801018,
	GC_TOWER_RESOURCE_INFO = 20801020,
	GC_TOWER_REWARD_INFO = 20801022,
	GC_TOWER_STAR_TREASURE = 20801024,
	GC_TOWER_SHOP_LIST = 20801026,
}

/// <summary>Message keys of the gang boss replies; each value is the reply's CmdKey.</summary>
public enum ProtocolEnum
{
	GC_GET_GANG_BOSS_INFO_1002 = 20781002,
	GC_GET_GANG_BOSS_RANK_1004 = 20781004,
	GC_GET_GANG_BOSS_REWARD_1006 = 20781006,
	GC_ATTACK_GANG_BOSS_1008 = 20781008,
}

/// <summary>Protocol listener names that no message key stands for.</summary>
public enum Protocal
{
	PT_CITY_FIGHT_LINE_UP_NUMBER,
}

/// <summary>Status codes that the gang boss screen checks before a fight.</summary>
public static class ProtoErrorCode
{
	public const short SUCCESS = 0;
	public const short CAN_NOT_FIGHT_NONE = 1;
	public const short CAN_NOT_FIGHT_CD = 2;
	public const short CAN_NOT_FIGHT_COUNT = 3;
}

/// <summary>The status of a reply that succeeded.</summary>
public enum Respond
{
	Success = 0,
}
