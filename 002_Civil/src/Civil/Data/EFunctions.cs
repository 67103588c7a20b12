namespace Civil.Data
{
	/// <summary>
	/// The gated functions, each the id of its function_open row. The names after BagSell are the callers'
	/// other names: the same function under another style takes its value, a new one follows.
	/// </summary>
	public enum EFunctions
	{
		NULL, General, Card, BmEvent, MysteryCard, Chaos, Qualifying, Gang, Rank, BlackMarket, DailyMission,
		GrowMission, FootStore, Farm, BigSail, Bag, StoneMatrix, ScoopDiamond, Escort, Colosseum, Pyramid,
		VipShop, CruciataShadow, Contest, PVP, FairPlay, Tower, SweepCity, CityMarket, CityWar1, GeneralEquip,
		GeneralSkill, GeneralLevelup, GeneralQualityUp, LevelupCard, AdvanceCard, CardEquip, GeneralEquipStrengthen,
		BagSell,
		EFUN_NULL = NULL, EFUN_FAIRPLAY = FairPlay, GANG = Gang, SAIL = BigSail, BigSailSystem = BigSail,
		EscortSystem = Escort, VipShopSys = VipShop, Generals = General, Rankinglist = Rank, ContestHall = Contest,
		SaoDang = SweepCity, City_sweep = SweepCity,
		ArrayMatrix = BagSell + 1, Camp, CARD_REGENERATION, Cardfastbuy, CARDMAX, ChengRu, Chenya, City_fight,
		CraciataSystem, EF_112, EF_RECHARGE, EFUN_ARENA, EFUN_THSECOND, Expedition, FORTIFICATIONS, FuBenStoreSys,
		FUNC_MATCH_RANK, GladiatorSys, HAPPY_SHOP, KFPlayDiamond, KFPlayGolia, MALL, MAYACRAZY, MONSTER, PHANTOM,
		PRISON, RisingSun, SHENGXING, SHOP, STAR, Strategos, StuScene, TanSuo, YGGDRASIL,
	}
}
