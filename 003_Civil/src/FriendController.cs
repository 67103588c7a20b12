/// <summary>
/// The friends' requests that other screens send.
/// </summary>
public class FriendController
{
	public static readonly FriendController Instance = new FriendController();

	public void CG_FRIEND_ADD(long playerId)
	{
		NetService.Send(new C2009_CG_FRIEND_ADD_6084 { playerId = playerId });
	}
}
