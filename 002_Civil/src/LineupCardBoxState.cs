/// <summary>
/// Three box states from 0 to 2, each with two more alias names.
/// </summary>
public enum LineupCardBoxState  
{
    Lock,
    NoCard,
    HasCard,
    BOX_LOCK = Lock,
    BOX_OPEN_AND_NOT_CARD = NoCard,
    BOX_OPEN_AND_HAS_CARD = HasCard,
    DISABLE = Lock,
    UNEQUIP = NoCard,
    EQUIPED = HasCard,
}
