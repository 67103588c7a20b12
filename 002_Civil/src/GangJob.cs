/// <summary>
/// 帮派职位
/// </summary>
public enum GangJob
{
    /// <summary>
    /// Values run 10, 5 and 0 in declaration order, so an unset GangJob is gjHuiYuan.
    /// </summary>
    gjHuiZhang = 10,    //帮主
    gjFuHuiZhang = 5,   //副帮主
    gjHuiYuan = 0,      //帮众
    PRESIDENT = gjHuiZhang,
    CADRE = gjFuHuiZhang,
    NORMAL = gjHuiYuan,
}
