/// <summary>
/// Which chest the chest-opening screen shows: the ranked-match chests or the tower's floor and star chests.
/// </summary>
public enum TreasureChestType
{
	Wood,
	Gold,
	Timer,
	Win,
	TowerBox,
	TOWER_STARBOX,
}
