/// <summary>
/// Reward kinds with explicit values 0 to 10, where NONE is 0.
/// </summary>
public enum RewardType
{
    NONE = 0,
    ITEM = 1,
    GOLD = 2,
    DIAMOND = 3,
    EXP = 4,
    CARD = 5,
    GANG_COIN = 6,
    EXPLOIT_COIN = 7,
    GENERAL_EXP = 8,
    RATION = 9,
    SHOW_BOX = 10,
}
