public enum LineupCardBoxState  
{
    /// <summary>
    /// Lock is 0, so an unset box state reads as Lock.
    /// </summary>
    Lock,
    NoCard,
    HasCard,
}
