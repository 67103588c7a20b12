using System.Collections;
using UnityEngine;

/// <summary>
/// One exchange box that turns over: its child "Back" is the closed face, "Front" the reward face.
/// </summary>
public class ExchangeRotateGift : MonoBehaviour
{
	private GameObject Face(string name)
	{
		return transform.Find(name).gameObject;
	}

	public bool isFront()
	{
		return Face("Front").activeSelf;
	}

	public void HideAll()
	{
		StopAllCoroutines();
		Face("Front").SetActive(false);
		Face("Back").SetActive(false);
	}

	public void TurnBack()
	{
		Face("Front").SetActive(false);
		Face("Back").SetActive(true);
	}

	public void TurnFront()
	{
		Face("Back").SetActive(false);
		Face("Front").SetActive(true);
	}

	/// <summary>
	/// Shows the front after delay seconds, the back leaving turnTime before the front comes up.
	/// </summary>
	public void TurnFrontDelay(float delay, float turnTime)
	{
		StartCoroutine(Turn(delay, turnTime));
	}

	private IEnumerator Turn(float delay, float turnTime)
	{
		yield return new WaitForSeconds(delay);
		Face("Back").SetActive(false);
		yield return new WaitForSeconds(turnTime);
		TurnFront();
	}
}
