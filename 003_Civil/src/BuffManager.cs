using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The buff icons under one unit's bar, one for each buff id.
/// </summary>
public class BuffManager : MonoBehaviour
{
	public readonly Dictionary<int, BuffData> Buffs = new Dictionary<int, BuffData>();

	public void AddBuff(BuffData data)
	{
		Buffs[data.buffId] = data;
	}

	public void RemoveBuff(int buffId)
	{
		Buffs.Remove(buffId);
	}
}
