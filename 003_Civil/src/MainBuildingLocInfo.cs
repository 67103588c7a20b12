/*
 * Plain data holder: a side flag plus a right and a left screen position.
 */
using UnityEngine;

public class MainBuildingLocInfo {
	public bool isLeftInMine;
	public Vector3 rightScreenPos;
	public Vector3 leftScreenPos;
}
