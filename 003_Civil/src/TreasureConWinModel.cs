/// <summary>
/// Window model of the qualifying win-streak chest: a treasure chest model whose animation also
/// depends on the chest's type.
/// </summary>
public class TreasureConWinModel : TreasureWindowModel
{
	public int type;

	public void PlayAnimationState(int state, int chestType)
	{
		type = chestType;
		if (animator != null)
			animator.Play(state + "_" + chestType);
	}
}
