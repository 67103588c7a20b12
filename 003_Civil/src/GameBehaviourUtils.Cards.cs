using UnityEngine;

public partial class GameBehaviourUtils
{
	/// <summary>Shows the effect at path under parent and removes it after the given seconds.</summary>
	public GameObject PlayEffect(string path, Transform parent, float seconds)
	{
		GameObject effect = ResourceLoader.Instantiate(path, parent);
		Destroy(effect, seconds);
		return effect;
	}
}
