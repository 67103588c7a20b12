using UnityEngine;

/// <summary>
/// A fight button of the city panel, one dungeon of the city each: ShowButton shows the dungeon's stars,
/// a click asks the city scene to walk there and open the fight panel (SHOW_FIGHT_PANEL: city, index).
/// </summary>
public class CityFightButtonControl : MonoBehaviour
{
	private CitySystemDungeonVo dungeon;

	public void Initialize()
	{
		UIEventListener.Get(gameObject).onClick = OnFight;
	}

	public void ShowButton(CitySystemDungeonVo dungeonVo)
	{
		dungeon = dungeonVo;
		for (int i = 1; i <= 3; i++)
		{
			Transform star = transform.Find("Star" + i);
			if (star != null)
				star.gameObject.SetActive(dungeon.IsPass && dungeon.Star >= i);
		}
	}

	private void OnFight(GameObject go)
	{
		Messenger.Broadcast<bool>("bm_switch_drag_big_map", true);
		CitySystemItemVo city = dungeon.BelongCity;
		Messenger.Broadcast<object, object>(CitySystemModuleEvent.SHOW_FIGHT_PANEL.ToString(), city, city.dungeons.IndexOf(dungeon));
	}
}
