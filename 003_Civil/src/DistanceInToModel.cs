/*
 * After the base class loads the model resource, it finds the first Animator under modeHolder,
 * attaches the animation controller to that object and plays the state for index.
 * PlayAinmationState does nothing until that load has finished.
 */
using UnityEngine;

public class DistanceInToModel : ReplaceWindowModel
{
    public int index;
    public long distanceId;

    private Animator animator;
    private DistanceInToAnimatorControl distanceAnimator;
    protected override void CallbackModelResourceComplete(Object gameobject)
    {
        base.CallbackModelResourceComplete(gameobject);
        animator = modeHolder.GetComponentInChildren<Animator>();
        if (animator != null)
        {
            // The controller is added only if missing, and its Awake caches this same Animator.
            distanceAnimator = NGUITools.AddMissingComponent<DistanceInToAnimatorControl>(animator.gameObject);
        }
        PlayAinmationState(index);

    }

    public void PlayAinmationState(int stateIndex)
    {
        if (distanceAnimator != null)
        {
            distanceAnimator.PlayInToAinmation(stateIndex);
        }
    }
}
