using System.Collections.Generic;
using Civil.Modules.Battle.VO;
using UnityEngine;

/// <summary>
/// Drives the soldiers of one unit's view: the children carrying an Animator (TroopList, the
/// first one the Leader) play the unit's state together, turn with it and take its material looks.
/// </summary>
public class AnimationController : MonoBehaviour
{
	public List<Transform> TroopList = new List<Transform>();
	public Transform Leader;
	public AnimState CurrentState;
	public float Speed = 1f;
	public bool Stone, Ghost, Flashing, Following;

	public void Init(EntityVO vo, Puppet puppet)
	{
		TroopList.Clear();
		// Passing true also collects Animators on inactive children, so hidden soldiers are driven
		// too. The list is cleared first, so calling Init again rebuilds it rather than adding
		// duplicates.
		foreach (Animator animator in GetComponentsInChildren<Animator>(true)) TroopList.Add(animator.transform);
		// With no Animator children, Leader is null and every loop over TroopList does nothing.
		Leader = TroopList.Count > 0 ? TroopList[0] : null;
	}

	public void PlayAnimation(AnimState state, float speed = 1f, float delay = 0f)
	{
		CurrentState = state;
		Speed = speed;
		for (int i = 0; i < TroopList.Count; i++)
		{
			// Every entry came from an Animator in Init, so this finds one unless the list was
			// changed from outside.
			Animator animator = TroopList[i].GetComponent<Animator>();
			// In the stone state every soldier is frozen at speed 0. The requested speed is still
			// kept in Speed, so it can be restored later.
			animator.speed = Stone ? 0 : speed;
			// The enum's name is used as the Animator state name, so each AnimState must match a
			// state of that name.
			animator.Play(state.ToString());
		}
	}

	public bool IsCurrentAnimState(AnimState state)
	{
		return CurrentState == state;
	}

	public void ResetRotation(Quaternion rotation)
	{
		for (int i = 0; i < TroopList.Count; i++) TroopList[i].localRotation = Quaternion.identity;
	}

	public void UpdateFormation(Quaternion rotation)
	{
		ResetRotation(rotation);
	}

	public void SetFollowAction()
	{
		Following = true;
	}

	public void SetMatrialGhost(Puppet puppet)
	{
		Ghost = true;
	}

	public void SetMaterialFlashing(Puppet puppet)
	{
		Flashing = true;
	}

	public void CancelMaterialGhost()
	{
		Ghost = Flashing = false;
	}

	public void SetStoneState(bool stone)
	{
		Stone = stone;
		// The current state is replayed with the stored Speed, so turning stone off resumes at the
		// speed that was in use before.
		PlayAnimation(CurrentState, Speed);
	}

	public void SetAnimPlaySpeed(float speed)
	{
		// PlayAnimation also stores the new speed in Speed, so a later stone toggle keeps this
		// speed.
		PlayAnimation(CurrentState, speed);
	}
}
