using UnityEngine;

/// <summary>
/// A city's discovery dialog, opened by the city panel's explore button after it asked for the city's explore
/// info: the explores left; the explore buttons send the rows 1 and 2 of city_explore_count (its ids start at 1),
/// Button_Buy buys more explores. Many explores end in the total award panel, which shows itself on opening.
/// </summary>
public class CityDiscoveryPanel : JallavanDialogBase
{
	private int cityId;
	private UILabel lblCount;

	protected override void Initialize()
	{
		base.Initialize();
		lblCount = Find("Label_Count") as UILabel;
		UIEventListener.Get(Find("Button_Close") as GameObject).onClick = go => Close();
		UIEventListener.Get(Find("Button_Explore") as GameObject).onClick = go => CitySystemDataModel.Instance.CG_EXPLORE_CITY(cityId, 1);
		UIEventListener.Get(Find("Button_Explore_More") as GameObject).onClick = go => CitySystemDataModel.Instance.CG_EXPLORE_CITY(cityId, 2);
		UIEventListener.Get(Find("Button_Buy") as GameObject).onClick = go => CitySystemDataModel.Instance.CG_BUY_EXPLORE_COUNT(cityId);
		Messenger.AddListener(CityDiscoveryEvent.CITY_DISCOVERY_MAIN.ToString(), ShowCount);
		Messenger.AddListener(CityDiscoveryEvent.CITY_DISCOVERY_MORE_RES.ToString(), ShowTotal);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListener(CityDiscoveryEvent.CITY_DISCOVERY_MAIN.ToString(), ShowCount);
		Messenger.RemoveListener(CityDiscoveryEvent.CITY_DISCOVERY_MORE_RES.ToString(), ShowTotal);
	}

	public void SetCityId(int cityId)
	{
		this.cityId = cityId;
	}

	private void ShowCount()
	{
		lblCount.text = GlobalData.CityDiscoveryDataMng.exploreCount.ToString();
	}

	private void ShowTotal()
	{
		WindowStack.Instance.OpenWindow(WindowResId.DiscoveryTotalAwardPanel);
	}
}
