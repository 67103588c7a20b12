/// <summary>
/// Events of the commander skills in battle: dragging a skill, casting it, giving it back.
/// </summary>
public enum SkillEvent
{
	BEGIN_SKILL_DRAG,
	END_SKILL_DRAG,
	REBACK_GENERALSKILL,
	UPDATE_ALPHA,
	UPDATE_SKILL_UI,
	USE_GENERALSKILL,
	Use_General_Skill,
	SELECT_GENERAL_SKILL_AREA = BEGIN_SKILL_DRAG,
	USE_GENERAL_SKILL = END_SKILL_DRAG,
}
