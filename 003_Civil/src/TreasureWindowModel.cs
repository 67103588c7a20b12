using UnityEngine;

/// <summary>
/// Window model of a qualifying treasure chest (wood, gold, timer): index is the chest's state, 0 shut,
/// 1 ready to open, 2 opening; its model's animator plays the state (also once loading completes).
/// </summary>
public class TreasureWindowModel : ReplaceWindowModel
{
	public int index;
	protected Animator animator;

	protected override void CallbackModelResourceComplete(Object gameobject)
	{
		base.CallbackModelResourceComplete(gameobject);
		animator = modeHolder.GetComponentInChildren<Animator>();
		PlayAnimationState(index);
	}

	public void PlayAnimationState(int state)
	{
		if (animator != null)
			animator.Play(state.ToString());
	}
}
