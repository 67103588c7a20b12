/// <summary>
/// Gang war phases 0 to 3, and every later name aliases one of them. For example, WAR_START,
/// JJC_OPEN and Zhandou all test the same value 2.
/// </summary>
public enum GangWarBattleState
{
	Baoming,        // 报名阶段
	BaomingJieshu,  // 报名阶段结束（后半段）
	Zhandou,        // 战斗阶段
	ZhandouJieShu,	// 战斗阶段结束（后半段）
	EnrollingState = Baoming, BD_APPLY = Baoming,
	EnrollTimeOutState = BaomingJieshu, JJC_INITGANG = BaomingJieshu,
	GangWarBattleState = Zhandou, JJC_OPEN = Zhandou, WAR_START = Zhandou,
	BattleResult = ZhandouJieShu, JJC_END = ZhandouJieShu, WAR_END = ZhandouJieShu,
}
