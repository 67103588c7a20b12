/// <summary>A city chest's state: 0 while locked, Success once its dungeon is passed, HasAward once taken.</summary>
public enum ReceiveRewardCode
{
	Locked = 0,
	Success = 1,
	HasAward = 2,
}

/// <summary>Which screen opened the sweep result (SweepResultPanel.Show): the city is 0.</summary>
public enum WindowFromId
{
	CitySystemPanel = 0,
}
