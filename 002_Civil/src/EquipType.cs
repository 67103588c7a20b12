/// <summary>
/// int is already the default underlying type; weapon is 0 and exp is 6.
/// </summary>
public enum EquipType : int
{
    weapon,         // 武器
    fujia,         // 副甲
    mount,         // 坐骑
    helm,          // 头部装备
    necklace,      // 项链
    shuaiying,     // 帅印
    exp,           // 经验
};
