/// <summary>
/// Lineup events: SELECT_STRATEGOS equals se_selected_strategos (0), and ChangeStrategos continues
/// at 1.
/// </summary>
public enum BattleLineupEvent
{
	se_selected_strategos,			// 选择锦囊
	SELECT_STRATEGOS = se_selected_strategos,
	ChangeStrategos,
}
