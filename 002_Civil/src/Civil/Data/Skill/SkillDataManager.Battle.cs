namespace Civil.Data.Skill
{
	/// <summary>
	/// A skill of the baseSkill table with its target template parsed (Civil.Skill: At, Atr, ...).
	/// </summary>
	public class BaseSkill
	{
		public int Id;
		public string Name;
		public object target;
	}

	public partial class SkillDataManager
	{
		/// <summary>Null when the table lacks the id; the target is null for an unknown sc.</summary>
		public static BaseSkill GetBasicSkillData(int id)
		{
			BaseSkillData data = DATA.GetItemInFileById("baseSkill", id) as BaseSkillData;
			if (data == null) return null;
			return new BaseSkill { Id = id, Name = data.name, target = ParseTarget(data.target) };
		}

		static object ParseTarget(string templet)
		{
			if (string.IsNullOrEmpty(templet)) return null;
			string[] items = Civil.Skill.Templet.ParseItems(templet);
			switch (items[0].Replace("sc=", ""))
			{
				case "at": return new Civil.Skill.At(items);
				case "atr": return new Civil.Skill.Atr(items);
				case "client_pr": return new Civil.Skill.ClientPr(items);
				case "cnt": return new Civil.Skill.Cnt(items);
				case "ct": return new Civil.Skill.Ct(items);
				case "ctr": return new Civil.Skill.Ctr(items);
				case "current": return new Civil.Skill.Current(items);
				case "cxyr": return new Civil.Skill.Cxyr(items);
				case "nulltarget": return new Civil.Skill.NullTarget(items);
				case "rt": return new Civil.Skill.Rt(items);
				case "self": return new Civil.Skill.Self(items);
				default: return null;
			}
		}
	}
}
