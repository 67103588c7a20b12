/// <summary>
/// Two values; UPDATE_INFO aliases the system value 0.
/// </summary>
public enum ScoopDiamondEvent
{
    sd_BATTLE_DIGDIAMOND_SYSTEM,
    sd_GC_BATTLE_DIGDIAMOND,
    UPDATE_INFO = sd_BATTLE_DIGDIAMOND_SYSTEM,
}
