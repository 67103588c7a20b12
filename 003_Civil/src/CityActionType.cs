/// <summary>What the player's role does on reaching the city it walks to (SceneCityPanel).</summary>
public enum CityActionType
{
	GOTO_CITY,
	ENTER_CITY,
	SWEEP_CITY,
	FIGHT_CITY,
	BATTLE_CITY
}
