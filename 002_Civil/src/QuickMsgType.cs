public enum QuickMsgType
{
    /// <summary>
    /// InBattle is 0, so an unset QuickMsgType reads as InBattle.
    /// </summary>
    InBattle = 0,       //战斗中
    InWorldChanel = 1,  //世界频道
    emotion,
}
