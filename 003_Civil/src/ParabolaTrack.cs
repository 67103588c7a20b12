/*
 * Flies the object to a target point along an arc. Each frame it faces the target, pitches up in
 * proportion to how much of the starting distance is left, moves forward, and sends the callback
 * message on arrival. Init starts the flight only on an active object, and callback runs the
 * finish delegate at most once.
 */
using UnityEngine;
using System.Collections;

public class ParabolaTrack : BasicTrack
{
	private float distanceToTarget;

	private float checkDic;

	public float Speed = 20f;

	private bool move = true;

	public override void Init(Vector3 target, float check = 0.5f, float speed = 20)
	{
		Speed = speed;

        // On an inactive object only Speed changes and no flight starts.
        if (this.gameObject && this.gameObject.activeInHierarchy)
        {
            to = target;
            move = true;
            checkDic = check;

            distanceToTarget = Vector3.Distance(target, this.gameObject.transform.position);
            // Start shooting
            StartCoroutine(Shoot());
        }
	}
	
	void OnDestroy()
	{	
		move = false;
		StopAllCoroutines();
	}

	IEnumerator Shoot()
	{
		while(move)
		{
			// Rotate
			this.transform.LookAt(to);
			// Example: start distance 10 and 5 left gives a ratio of 0.5 and an angle of 22.5. At
			// the start the angle is 45, which the clamp cuts to 42. A negative x rotation pitches
			// the nose up.
			float angle = Mathf.Min(1, Vector3.Distance(this.transform.position, to)/distanceToTarget)*45;
			this.transform.rotation *= Quaternion.Euler(Mathf.Clamp(-angle, -42, 42), 0, 0);
			
			// Move
			float currentDist = Vector3.Distance(this.transform.position, to);
			// The step is capped at the remaining distance, so a slow frame cannot jump far past
			// the target.
			this.transform.Translate(Vector3.forward * Mathf.Min(Speed*Time.deltaTime, currentDist));
			
			// Check if we have hit
			if (currentDist < checkDic)
			{
				// This reaches every component on the object and its children, including this
				// class's own callback.
				this.BroadcastMessage("callback");
				yield break;
			}
			
			yield return null;
		}
	}

	void callback()
	{
		if(move)
		{
			move = false;
			if(OnFinishDelegate != null)
			{
				OnFinishDelegate(this);
			}
		}
	}
}
