using System.Collections.Generic;

namespace Divine
{
	/// <summary>
	/// Holds the triggered skill the server granted each attacker until its puppet casts it.
	/// </summary>
	public class Simulator
	{
		public static readonly Simulator Instance = new Simulator();
		private readonly Dictionary<int, C2004_GC_CAN_TRIGGER_SKILL> skills = new Dictionary<int, C2004_GC_CAN_TRIGGER_SKILL>();

		public void SaveSkill(C2004_GC_CAN_TRIGGER_SKILL skill)
		{
			skills[skill.attackId] = skill;
		}

		public C2004_GC_CAN_TRIGGER_SKILL GetSkill(int attackId)
		{
			C2004_GC_CAN_TRIGGER_SKILL skill;
			skills.TryGetValue(attackId, out skill);
			return skill;
		}

		public void RemoveSkill(int attackId)
		{
			skills.Remove(attackId);
		}

		public void Dispose()
		{
			skills.Clear();
		}
	}
}
