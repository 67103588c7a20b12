/// <summary>
/// 武道会,战武祭类型
/// </summary>
public enum ContestType
{
    NONE = 0,
    /// <summary>
    /// Only NONE is explicit; the others follow as 1, 2 and 3.
    /// </summary>
    CONTEST_NORAML,                           //普通武道会
    CONTEST_CROSS,                            //跨服武道会
    CONTEST_KNOCKOUT,                         //淘汰赛
}
