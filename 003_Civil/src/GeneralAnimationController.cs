using Civil.Const;
using UnityEngine;

/// <summary>
/// Plays the commander portrait's state animation on its Animator.
/// </summary>
public class GeneralAnimationController : MonoBehaviour
{
	public GeneralState State;

	public void PlayAnimation(GeneralState state, int modelId)
	{
		State = state;
		Animator animator = GetComponent<Animator>();
		if (animator != null) animator.Play(state.ToString());
	}
}
