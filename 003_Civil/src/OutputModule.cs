/*
 * Caches the transform of the scene object named "UI Root" on Awake.
 */
using UnityEngine;

public class OutputModule : MonoBehaviour
{
	private void Awake()
	{
		this.root = GameObject.Find("UI Root").transform;
	}

	private Transform root;
}
