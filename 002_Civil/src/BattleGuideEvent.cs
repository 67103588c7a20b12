/// <summary>
/// Guide steps take values 0 to 5, and every later name reuses one of them. START and
/// OnUseTroopCardStart are 1, FINISH and OnUseTroopCardFinish are 2, and USE_SKILL_FAIL and
/// OnGeneralSkillFinish are both the cancel value 5.
/// </summary>
public enum BattleGuideEvent
{
    guide_start_card,
    guide_use_troop_card_start,
    guide_use_troop_card_finish,
    guide_start_skill,
    guide_use_skill_ok,
    guide_use_skill_cancel,
	FINISH = guide_use_troop_card_finish,
	OnGeneralSkillFinish = guide_use_skill_cancel,
	OnUseTroopCardFinish = guide_use_troop_card_finish,
	OnUseTroopCardStart = guide_use_troop_card_start,
	OnUsingGeneralSkill = guide_start_skill,
	OnUsingTroopCard = guide_start_card,
	START = guide_use_troop_card_start,
	START_DRAG_CARD = guide_start_card,
	START_DRAG_SKILL = guide_start_skill,
	USE_SKILL_FAIL = guide_use_skill_cancel,
	USE_SKILL_OK = guide_use_skill_ok,
}
