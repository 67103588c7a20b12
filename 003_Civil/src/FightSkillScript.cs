using System.Collections.Generic;

/// <summary>
/// The battle's scripted skills: which troops are gone, so no script fires for them.
/// </summary>
public class FightSkillScript
{
	public readonly HashSet<int> DeadTroops = new HashSet<int>();

	public void Init()
	{
		DeadTroops.Clear();
	}

	public void TroopDie(int troopId)
	{
		DeadTroops.Add(troopId);
	}
}
