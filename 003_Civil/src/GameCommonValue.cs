/// <summary>
/// Values shared across the game: the kind of the current battle and a few switches and limits.
/// </summary>
public class GameCommonValue
{
	public static BattleType Battle;
	public static bool IsInCityWar;
	/// <summary>
	/// The card slots open in the lineup; -1 leaves them unlimited.
	/// </summary>
	public static int BattleCardCount = -1;
	public static bool OpenRecharge = true;
	public static bool CanOpenRechargeGift = true;
	public static int RechargePlatform;
	public static int NameCharMaxNum = 12;
	public static int GuideTextWidth = 400;
	public static int UseSkillId;
	/// <summary>
	/// The server time in milliseconds at which the general's skill is ready again.
	/// </summary>
	public static long Skillcd;
}
