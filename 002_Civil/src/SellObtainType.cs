/// <summary>
/// Money 0 to CardSoul 3, then sotExp 4 and sotStoreGold 5, plus two aliases.
/// </summary>
public enum SellObtainType
{
    Money = 0,
    Diamond = 1,
    Ration = 2,
    CardSoul = 3,
    sotExp,
    sotStoreGold,
    sotGold = Money,
    sotDiamond = Diamond,
}
