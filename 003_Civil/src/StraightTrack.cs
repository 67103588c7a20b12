/*
 * Moves the object straight to a target at Speed units per second, turning to face it once at the
 * start. It sends the callback message when within checkDic, and its own callback then clears move
 * and calls the finish delegate at most once.
 */
using UnityEngine;
using System.Collections;

public class StraightTrack : BasicTrack {
	private float checkDic;

	private float Speed = 20f;

	private bool move = true;
	
	public override void Init(Vector3 target, float check = 1.0f, float sp = 20){
		Speed = sp;
        move = true;
		to = target;
		checkDic = check;

		this.transform.LookAt(to);
		
		StartCoroutine(Shoot());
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
			// MoveTowards never steps past to, so a large frame time only lands on the target.
			this.transform.position = Vector3.MoveTowards(this.transform.position, to, Time.deltaTime*Speed);
			
			// Check if we have hit
			float currentDist = Vector3.Distance(this.transform.position, to);
            if (currentDist < checkDic)
            {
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
