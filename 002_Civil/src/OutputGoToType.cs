public enum OutputGoToType
{
    /// <summary>
    /// Values start at 1, so an unset value is 0 and matches no member.
    /// </summary>
    Shop = 1,
    Discovery = 2,
    Sweep = 3,
    Salary = 4,
    Customs = 5,
    Others = 6,
    Bigsail = 7,
    RelicFuBen = 8,
    /// <summary>The war-god forts (type 5): OutputGotoPanel keeps at most three of them, the last unlocked ones.</summary>
    GoTo_Expedition = Customs,
}
