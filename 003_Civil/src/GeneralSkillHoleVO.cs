using Civil.Const;

/// <summary>
/// One commander skill slot the server opened for the battle: its position (0 the talent), whether
/// it is open, and the skill (strategos_skill row) in it.
/// </summary>
public class GeneralSkillHoleVO
{
	public int Position;
	public bool IsOpen;
	public GeneralSkillDataVO Skill;

	public void SetSkillHoleData(listFightGeneral data)
	{
		Position = data.numb;
		IsOpen = data.isOpen == 1;
		Skill = new GeneralSkillDataVO { Index = data.numb, SkillId = data.generalModelId, BaseSkillId = data.generalModelId };
		Strategos_skillData row = DATA.GetItemInFileById("strategos_skill", data.generalModelId) as Strategos_skillData;
		if (row == null) return;
		Skill.Type = row.type;
		Skill.IconId = row.iconid;
		Skill.SkillName = row.name;
	}
}
