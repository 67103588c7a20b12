using UnityEngine;

/// <summary>
/// The fight dialog of a city's dungeon, opened by the city scene once the role stands in the city: the
/// dungeon's name; Button_Fight asks the server for the fight (CG_CITY_DUNGEON) and closes.
/// </summary>
public class CityFightPanel : JallavanDialogBase
{
	private CitySystemDungeonVo dungeon;

	protected override void Initialize()
	{
		base.Initialize();
		UIEventListener.Get(Find("Button_Close") as GameObject).onClick = go => Close();
		UIEventListener.Get(Find("Button_Fight") as GameObject).onClick = OnFight;
	}

	public void ShowFightPanel(CitySystemItemVo city, int index)
	{
		dungeon = city.dungeons[index];
		(Find("Label_Name") as UILabel).text = dungeon.BaseData.name;
	}

	private void OnFight(GameObject go)
	{
		CitySystemDataModel.Instance.CG_CITY_DUNGEON(dungeon.Id);
		Close();
	}
}
