public enum ResourceTipEvent
{
    /// <summary>
    /// NoDiamond is 0, so an unset tip reads as NoDiamond.
    /// </summary>
    NoDiamond,      // 钻石不足
    NoGold,         // 铜币不足
    NoPower,        // 体力不足
}
