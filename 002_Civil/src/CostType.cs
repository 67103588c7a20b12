public enum CostType
{
    /// <summary>
    /// Gold is 0 here but 2 in ConsumeType, so convert between the two by name, not by number.
    /// </summary>
    Gold = 0,       //铜币
    Diamond = 1,    //钻石
}
