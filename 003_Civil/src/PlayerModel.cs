/// <summary>The player requests. Partial: the player system adds its requests in its own file.</summary>
public partial class PlayerModel
{
	public static readonly PlayerModel Instance = new PlayerModel();
	/// <summary>Whether the player info was asked for this session (cleared on logout).</summary>
	public bool isRequest;
}
