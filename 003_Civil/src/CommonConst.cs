/*
 * Holds one string constant per screen folder, and every constant has the same value. Because they
 * are const, each value is compiled into the code that reads it, so a change takes effect only
 * where that code is rebuilt. Each screen has its own name, so one screen's folder can be moved by
 * changing only its constant.
 */
namespace Common
{
	/// <summary>
	/// Folders of the screens' views (WindowResId). All screens sit under "UI/", as the one literal
	/// entry ("UI/Cruciata/CruciataPanel") shows.
	/// </summary>
	public static class Const
	{
		/// <summary>
		/// The names run in ordinal order, from Achievement to VipShop, so a new constant goes
		/// where its name sorts.
		/// </summary>
		public const string AchievementAtlasResPath = "UI/";
		public const string ActivityAtlasResPath = "UI/";
		public const string AreaTreasureResPath = "UI/";
		public const string BagAtlasResPath = "UI/";
		public const string BananaExchangeResPath = "UI/";
		public const string BattleLineupAtlasResPath = "UI/";
		public const string BigMapAtlasResPath = "UI/";
		/// <summary>
		/// BigSail and StoneMatrix carry no ResPath suffix, yet they hold the same value as the
		/// rest.
		/// </summary>
		public const string BigSail = "UI/";
		public const string CardBagResPath = "UI/";
		public const string CardResPath = "UI/";
		public const string ChatAtlasResPath = "UI/";
		public const string CheckRoleDetailsResPath = "UI/";
		public const string CityDiscoveryResPath = "UI/";
		public const string CityInnerAtlasResPath = "UI/";
		public const string CitySystemAtlasResPath = "UI/";
		public const string CityWarAtlasResPath = "UI/";
		public const string ColosseumResPath = "UI/";
		public const string CommonAtlasResPath = "UI/";
		public const string ConquestResPath = "UI/";
		public const string CruciataShadowAtlasResPath = "UI/";
		/// <summary>
		/// DailyMissionPath and SweepAwardPath end in Path rather than ResPath, but the value is
		/// the same.
		/// </summary>
		public const string DailyMissionPath = "UI/";
		public const string DialLoserResPath = "UI/";
		public const string DialRichAtlasResPath = "UI/";
		public const string DialogueAtlasResPath = "UI/";
		public const string EscortAtlasResPath = "UI/";
		public const string FarmLandExchangeResPath = "UI/";
		public const string FriendAtlasResPath = "UI/";
		public const string FuBenResPath = "UI/";
		public const string GangAtlasResPath = "UI/";
		public const string GoldenTouchResPath = "UI/";
		public const string HouseAtlasResPath = "UI/";
		public const string MonthCardResPath = "UI/";
		public const string NoobWeekResPath = "UI/";
		public const string NoviceRaidersResPath = "UI/";
		/// <summary>
		/// OnLineRwardAtlasResPath is spelled this way, and any code that reads it must use that
		/// exact spelling.
		/// </summary>
		public const string OnLineRwardAtlasResPath = "UI/";
		public const string OtherAtlasResPath = "UI/";
		public const string OutputGotoAtlasResPath = "UI/";
		public const string PlayerInformationAtlasResPath = "UI/";
		public const string PyramidResPath = "UI/";
		public const string RankAtlasResPath = "UI/";
		public const string RechargeGiveResPath = "UI/";
		public const string ScoopDiamondAtlasResPath = "UI/";
		public const string StealExchangeResPath = "UI/";
		public const string StoneMatrix = "UI/";
		public const string StrategosAtlasResPath = "UI/";
		public const string SweepAwardPath = "UI/";
		public const string TowerAtlasResPath = "UI/";
		public const string VipShopAtlasResPath = "UI/";
	}
}
