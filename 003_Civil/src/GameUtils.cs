using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class GameUtils
{
	public enum FormatTimeType
	{
		HMS = 2
	}

	public static int VipLevelUpperLimit = 15;
	public static int Hour2MillionSecond = 3600000;
	public static int Minute2MillionSecond = 60000;
	public static int Second2MillionSecond = 1000;

	/// <summary>
	/// Seconds as "hh:mm:ss" (type 2, HMS, is the only one the callers use).
	/// </summary>
	public static string GetStringHourTime(int seconds, int type = 2)
	{
		return TimeUtility.FormatSecTime(seconds * 1000L, 3);
	}

	public static string GetStringHourTime(int seconds, FormatTimeType type)
	{
		return GetStringHourTime(seconds, (int)type);
	}

	/// <summary>
	/// Seconds in TimeUtility's types: 1 "s", 2 "mm:ss", 3 "hh:mm:ss".
	/// </summary>
	public static string GetStringTime(int seconds, int type)
	{
		return TimeUtility.FormatSecTime(seconds * 1000L, type);
	}

	/// <summary>
	/// Moves the panels under the object up so that the lowest takes the given depth, keeping their order.
	/// </summary>
	public static void AdjustDepth(GameObject go, int depth)
	{
		UIPanel[] panels = go.GetComponentsInChildren<UIPanel>(true);
		if (panels.Length == 0)
		{
			return;
		}
		int lowest = panels[0].depth;
		foreach (UIPanel panel in panels)
		{
			lowest = Mathf.Min(lowest, panel.depth);
		}
		foreach (UIPanel panel in panels)
		{
			panel.depth += depth - lowest;
		}
	}

	/// <summary>
	/// The broadcasts ordered by priority (ascending or not); equal priorities keep their order.
	/// </summary>
	public static LinkedList<BroadcastVo> SortLinkedList(LinkedList<BroadcastVo> list, bool ascending)
	{
		return new LinkedList<BroadcastVo>(ascending ? list.OrderBy(b => b.priority) : list.OrderByDescending(b => b.priority));
	}

	/// <summary>A count in Chinese numerals (1 -> 一, 10 -> 十, 12 -> 十二, 25 -> 二十五), below 100.</summary>
	public static string GetBigSimpleChaneseNumber(int n)
	{
		const string digits = "零一二三四五六七八九";
		if (n < 10)
			return digits[n].ToString();
		return (n >= 20 ? digits[n / 10].ToString() : "") + "十" + (n % 10 > 0 ? digits[n % 10].ToString() : "");
	}

	/// <summary>
	/// Whether an item source can be gone to, for ordering the sources: city rows (2-4) once the city is
	/// passed, type 6's functions 14 and 19 always, a sail point (7) once passed. Function-gated rows
	/// read GlobalData.FunctionOpenVO, which is not in the build: they count as locked.
	/// </summary>
	public static bool CheckOutputGotoOpen(Output_gotoData data)
	{
		GameData.CitySystemItemVo city;
		switch (data.type)
		{
			case 2:
			case 3:
			case 4:
				return GlobalData.CitySystemVo.CityDictionary.TryGetValue(data.target_id, out city) && city.IsPassed;
			case 6:
				return data.function_id == 14 || data.function_id == 19;
			case 7:
				return GlobalData.BigSailVO.isPass(data.target_id);
		}
		return false;
	}
}
