public enum GuideNewAddListenerType
{
	/// <summary>
	/// NONE is 0, so an unset value reads as NONE; the values run without gaps up to 11.
	/// </summary>
	NONE = 0,
	GET_CAN_ADD_EQUIP_CARD = 1,
	GET_EQUIP_POSITION_CARD = 2,
	GET_CAN_UP_STAR_CARD = 3, 
	GET_CAN_LEVEL_UP_CARD = 4,
	CARD_CAN_LEVEL_UP = 5,
	GET_EQUIP_POSITION_STRATEGOS = 6,
	GET_CAN_STRENGTHEN_STRATEGOS = 7,
	GET_EQUIP_STRENGTHEN_POSITION = 8,
	GET_CAN_LEVEL_UP_STRATEGOS = 9,
	GET_CAN_LEVEL_UP_SKILL = 10,
	CARD_CAN_STAR_UP = 11,
}
