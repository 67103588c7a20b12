/*
 * Plays one of three fixed Animator states, chosen by index, on the Animator cached from the same
 * object in Awake. Indexes outside 0 to 2, or a missing Animator, play nothing.
 */
using UnityEngine;

public class DistanceInToAnimatorControl : MonoBehaviour
{
    private Animator animator;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void PlayInToAinmation(int index)
    {
        if (animator == null)
        {
            return;
        }
        string stateName = string.Empty;
        switch (index)
        {
            case 0:
                stateName = "Effect_duanweiinto";
                break;
            case 1:
                stateName = "Effect_duanweisheng";
                break;
            case 2:
                stateName = "Effect_duanweijiang";
                break;
            default :
                // An unknown index returns before Play, so the current state keeps running.
                return;
        }
        if (animator != null)
        {
            animator.Play(stateName);
        }
       
    }
}
