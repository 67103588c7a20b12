/*
 * After the base class finishes loading the model resource, finds the first Animator under
 * modeHolder and makes sure an AnimationController sits on its object; Play then switches that
 * animator to the state whose name is the BarModelState value's text.
 */
using UnityEngine;
using System;
public class BarWindowModel : ReplaceWindowModel {

    public Animator animator;
    private AnimationController _controller;

    protected override void CallbackModelResourceComplete(UnityEngine.Object gameobject)
    {
        base.CallbackModelResourceComplete(gameobject);
        animator = modeHolder.GetComponentInChildren<Animator>();
        if (animator != null) {
            _controller = NGUITools.AddMissingComponent<AnimationController>(animator.gameObject);
        }
    }

    public void Play(BarModelState state) {
        if (animator != null)
        {
            animator.Play(state.ToString());
        }
    }
}
