using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The battle scene's requests that are not fight orders: where each unit last stopped
/// (no stop message exists in the protocol, so the stop is kept here).
/// </summary>
public class SceneModel
{
	public static readonly SceneModel Instance = new SceneModel();
	public readonly Dictionary<int, Vector3> Stops = new Dictionary<int, Vector3>();

	public void SendCG_STOP(int id, Vector3 pos)
	{
		Stops[id] = pos;
	}
}
