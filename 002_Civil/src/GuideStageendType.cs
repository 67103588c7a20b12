public enum GuideStageendType
{
	/// <summary>
	/// NONE is 0 and the default; the values run without gaps up to 8.
	/// </summary>
	NONE = 0,
	FINISH_ADD_CARD_EQUIP = 1,
	FINISH_STRENGTHEN_EQUIP = 2,
	FINISH_ADD_STRATEGOS_EQUIP = 3,
	GET_ACHIEVEMENT_AWARD = 4,
	GET_LEVEL_UP_AWARD = 5,
	FINISH_CARD_QUALITY_UP = 6,
	FINISH_CARD_STAR_UP = 7,
	FINISH_OPEN_CITY_GROUP = 8,
 
}
