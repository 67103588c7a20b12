/// <summary>
/// Events of the commander skills in battle: dragging a skill, casting it, giving it back.
/// </summary>
public enum SkillEvent
{
	BEGIN_SKILL_DRAG,
	END_SKILL_DRAG,
	REBACK_GENERALSKILL,
	SELECT_GENERAL_SKILL_AREA,
	UPDATE_ALPHA,
	UPDATE_SKILL_UI,
	USE_GENERALSKILL,
	USE_GENERAL_SKILL,
	Use_General_Skill,
}
