using UnityEngine;

/// <summary>
/// A one-shot UI effect: each time its object is shown, it switches it off again after timer seconds.
/// </summary>
public class EffectController : MonoBehaviour
{
	public float timer;
	private float shown;

	void OnEnable()
	{
		shown = 0f;
	}

	void Update()
	{
		shown += Time.deltaTime;
		if (shown >= timer)
			gameObject.SetActive(false);
	}
}
