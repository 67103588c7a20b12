/// <summary>
/// A troop row as the battle uses it: footprint (cells from the centre), AI script id and
/// attack/skill timings in seconds.
/// </summary>
public class TroopVO
{
	public int Size;
	public int Lua;
	public float AttackTime = 1f, SkillTime = 1f;
	public float AttackEffectDelay, AttackHitDelay, SkillEffectDelay, SkillHitDelay;

	public void Parse(TroopData data)
	{
		if (data == null) return;
		Size = data.radius;
		Lua = data.ai;
		if (data.attack_delay > 0) AttackTime = SkillTime = data.attack_delay / 1000f;
	}
}
