using System.Collections.Generic;

/// <summary>
/// The stone matrix's own state: the formation from GC_LAW_SYSTEM, slot opening levels ("law_rune_hole_open":
/// the count-th slot of a rune type opens at level) and compose rates ("law_compose": probability holds one
/// "base_max" pair for each stone count from 2, split by '|').
/// </summary>
public partial class StoneDataManager
{
	private listRune[] mainInfo;

	public void SetMainInfo(listLaw[] laws)
	{
		mainInfo = laws != null && laws.Length > 0 ? laws[0].runeList : null;
	}

	public listRune[] GetMainInfo()
	{
		return mainInfo;
	}

	/// <summary>
	/// The level that opens flat slot index (0-2 essence, 3-8 rune, 9-17 mark), or -1 when no row limits it.
	/// </summary>
	public int OpenLevel(int index)
	{
		int type = index < 3 ? 0 : index < 9 ? 1 : 2;
		int count = index - (type == 0 ? 0 : type == 1 ? 3 : 9) + 1;
		foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("law_rune_hole_open")).Values)
		{
			Law_rune_hole_openData hole = (Law_rune_hole_openData)row;
			if (hole.runeType == type && hole.count == count) return hole.level;
		}
		return -1;
	}

	public void PutIn(int rune, int index, int modelId)
	{
		listRune group = null;
		foreach (listRune r in mainInfo ?? new listRune[0]) if (r.runeType == rune) group = r;
		if (group == null)
		{
			group = new listRune { runeType = (byte)rune, equipList = new listEquip[0] };
			mainInfo = new List<listRune>(mainInfo ?? new listRune[0]) { group }.ToArray();
		}
		List<listEquip> equips = new List<listEquip>(group.equipList ?? new listEquip[0]);
		while (equips.Count <= index) equips.Add(new listEquip());
		equips[index].itemId = modelId;
		group.equipList = equips.ToArray();
	}

	public void GetOut(int rune, int index)
	{
		PutIn(rune, index, 0);
	}

	public int GetConsumeId(int level, int runeType)
	{
		Law_composeData row = Compose(runeType, level);
		return row == null ? -1 : row.consumeId;
	}

	public float GetPercent(int runeType, int level, int count)
	{
		return Rate(runeType, level, count, 0);
	}

	public float GetMaxPercent(int runeType, int level, int count)
	{
		return Rate(runeType, level, count, 1);
	}

	private float Rate(int runeType, int level, int count, int part)
	{
		Law_composeData row = Compose(runeType, level);
		if (row == null || count < 2) return 0;
		string[] counts = row.probability.Split('|');
		string[] pair = counts[System.Math.Min(count - 2, counts.Length - 1)].Split('_');
		return float.Parse(pair[System.Math.Min(part, pair.Length - 1)]);
	}

	private Law_composeData Compose(int runeType, int level)
	{
		foreach (object row in ((Dictionary<int, object>)DATA.GetItemsByFilename("law_compose")).Values)
		{
			Law_composeData compose = (Law_composeData)row;
			if (compose.runeType == runeType && compose.level == level) return compose;
		}
		return null;
	}
}
