/// <summary>
/// Values run 0 to 5 by position, and guide_start_card is the default.
/// </summary>
public enum BattleGuideEvent
{
    guide_start_card,
    guide_use_troop_card_start,
    guide_use_troop_card_finish,
    guide_start_skill,
    guide_use_skill_ok,
    guide_use_skill_cancel,
	FINISH,
	OnGeneralSkillFinish,
	OnUseTroopCardFinish,
	OnUseTroopCardStart,
	OnUsingGeneralSkill,
	OnUsingTroopCard,
	START,
	START_DRAG_CARD,
	START_DRAG_SKILL,
	USE_SKILL_FAIL,
	USE_SKILL_OK,
}
