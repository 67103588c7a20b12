/// <summary>
/// Values 0 to 6; ITEM (3) is also Item, props and Helper, and mergeProps and GOLD follow as 5 and
/// 6.
/// </summary>
public enum OutputType
{
    CARD = 0,
    GENERAL = 1,
    GENERAL_SKILL = 2,
    ITEM = 3,
    TROOP_SKILL = 4,
    mergeProps,
    GOLD,
    card = CARD,
    Card = CARD,
    Item = ITEM,
    props = ITEM,
    Helper = ITEM,
};
