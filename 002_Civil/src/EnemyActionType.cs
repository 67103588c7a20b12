/// <summary>
/// 机器人动作类型
/// </summary>
public enum EnemyActionType
{
    /// <summary>
    /// Use_Skill is 0, so an unset action reads as Use_Skill.
    /// </summary>
    Use_Skill,//释放技能
    Use_Card,//使用手牌
	Card,
	Skill,
}
