/// <summary>
/// The big map's chat panel (its owner sets it when it builds the panel on the scene layer).
/// </summary>
public partial class BigMapInstance
{
	public ChatPanel chatPanel;
}
