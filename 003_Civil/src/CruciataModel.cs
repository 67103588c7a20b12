/// <summary>The war-god dungeon requests. Partial: the dungeon system adds its requests in its own file.</summary>
public partial class CruciataModel
{
	public static readonly CruciataModel Instance = new CruciataModel();
	/// <summary>Whether the dungeon data was asked for this session (cleared on logout).</summary>
	public bool isRequest;
}
