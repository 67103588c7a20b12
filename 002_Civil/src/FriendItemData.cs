/// <summary>
/// A friend (or a suggested or found player) as FriendManager keeps it. OnLineState 0 is online.
/// </summary>
public class FriendItemData
{
	public long PlayerId;
	public string PlayerName;
	public byte OnLineState;
	public bool IsIntroduce;

	void Set(long id, string name, byte onLine)
	{
		PlayerId = id;
		PlayerName = name;
		OnLineState = onLine;
	}

	public void SetData(listFriend v) { Set(v.playerId, v.playerName, v.onLineType); }
	public void SetData(listFriendAll v) { Set(v.playerId, v.playerName, v.onLineType); }
	public void SetData(listRecommendFriend v) { Set(v.playerId, v.playerName, v.onLineType); }
	public void SetData(C2009_GC_FRIEND_ADD_AGREE v) { Set(v.playerId, v.playerName, v.onLineType); }
}

/// <summary>
/// A pending friend request.
/// </summary>
public class FriendInviteData
{
	public long PlayerId;
	public string PlayerName;

	public void SetData(listFriendMsg v) { PlayerId = v.playerId; PlayerName = v.playerName; }
	public void SetData(C2009_GC_FRIEND_ADD_PUSH v) { PlayerId = v.playerId; PlayerName = v.playerName; }
}

/// <summary>
/// The friend lineup shown on a friend's page; nothing in the build reads it yet.
/// </summary>
public class FriendEmbattleData
{
}
