/// <summary>
/// The battle's panels.
/// </summary>
public partial class WarInstance
{
	public MainUIBattlePanel mainUIBattlePanel;
	public BattleGuidePanel battleGuidePanel;
}
