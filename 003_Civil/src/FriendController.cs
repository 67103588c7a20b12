/// <summary>
/// The friends' requests and replies (module 2009): the replies go into GlobalData.FriendManager and, while
/// they show, into the FriendPanel and the home screen's friend and stamina-gift tips.
/// </summary>
public class FriendController
{
	/// <summary>
	/// Single shared instance. Init on it registers the module 2009 handlers, and the CG_ methods
	/// send through NetService.
	/// </summary>
	public static readonly FriendController Instance = new FriendController();

	public void Init()
	{
		NetService.Add(C2009_GC_FRIEND.CmdKey, GC_FRIEND);
		NetService.Add(C2009_GC_FRIEND_RECOMMEND.CmdKey, GC_FRIEND_RECOMMEND);
		NetService.Add(C2009_GC_FRIEND_FIND.CmdKey, GC_FRIEND_FIND);
		NetService.Add(C2009_GC_FRIEND_UPDATE_NAME.CmdKey, GC_FRIEND_UPDATE_NAME);
		NetService.Add(C2009_GC_FRIEND_UPPER_LIMIT.CmdKey, GC_FRIEND_UPPER_LIMIT);
		NetService.Add(C2009_GC_FRIEND_ADD_LIST.CmdKey, GC_FRIEND_ADD_LIST);
		NetService.Add(C2009_GC_FRIEND_ADD_PUSH.CmdKey, GC_FRIEND_ADD_PUSH);
		NetService.Add(C2009_GC_FRIEND_CLEAR_ADD_LIST.CmdKey, GC_FRIEND_CLEAR_ADD_LIST);
		NetService.Add(C2009_GC_FRIEND_ADD_AGREE.CmdKey, GC_FRIEND_ADD_AGREE);
		NetService.Add(C2009_GC_FRIEND_APPLY_AGREE_ALL.CmdKey, GC_FRIEND_APPLY_AGREE_ALL);
		NetService.Add(C2009_GC_FRIEND_AGREE_ALL.CmdKey, GC_FRIEND_AGREE_ALL);
		NetService.Add(C2009_GC_FRIEND_GET_GIVE_RATION.CmdKey, GC_FRIEND_GET_GIVE_RATION);
		NetService.Add(C2009_GC_FRIEND_PUSH_GIVE_RATION.CmdKey, GC_FRIEND_PUSH_GIVE_RATION);
		NetService.Add(C2009_GC_FRIEND_GIVE_RATION.CmdKey, GC_FRIEND_GIVE_RATION);
		NetService.Add(C2009_GC_FRIEND_RECEIVE_RATION.CmdKey, GC_FRIEND_RECEIVE_RATION);
		NetService.Add(C2009_GC_FRIEND_RECEIVE_ALL_RATION.CmdKey, GC_FRIEND_RECEIVE_ALL_RATION);
	}

	/// <summary>
	/// Reads GlobalData.FriendManager on every use, so a replaced manager is picked up with no
	/// change here.
	/// </summary>
	static FriendManager Friends
	{
		get { return GlobalData.FriendManager; }
	}

	/// <summary>Redraws what shows the friends: the friend screen and the home screen's tips.</summary>
	static void Refresh()
	{
		// The as cast gives null when the window is absent or of another type. In that case only
		// the tips are redrawn.
		FriendPanel panel = WindowStack.Instance.GetWindow(WindowResId.FriendPanel) as FriendPanel;
		if (panel != null) panel.Refresh();
		MainUILeftTipButton tips = BigMapInstance.LeftTips;
		// Without the home screen's LeftTips, both tip checks are skipped.
		if (tips == null) return;
		tips.CheckInviteList();
		tips.UpdateGivePowerRedTips();
	}

	void GC_FRIEND(object obj)
	{
		C2009_GC_FRIEND msg = (C2009_GC_FRIEND)obj;
		// On refusal the method returns before SetData, so neither the data nor the screens
		// change. The handlers below use the same pattern.
		if (ErrorInfo.Refused(msg.status)) return;
		Friends.SetData(msg);
		Refresh();
	}

	void GC_FRIEND_RECOMMEND(object obj)
	{
		C2009_GC_FRIEND_RECOMMEND msg = (C2009_GC_FRIEND_RECOMMEND)obj;
		// Recommendations and search results are stored but call no Refresh, so nothing here
		// redraws after them.
		if (!ErrorInfo.Refused(msg.status)) Friends.SetIntroduceList(msg);
	}

	void GC_FRIEND_FIND(object obj)
	{
		C2009_GC_FRIEND_FIND msg = (C2009_GC_FRIEND_FIND)obj;
		if (!ErrorInfo.Refused(msg.status)) Friends.SetPlayerList(msg);
	}

	void GC_FRIEND_UPDATE_NAME(object obj)
	{
		// Name changes, the limit, invite pushes, a cleared list and ration pushes are all applied
		// without any status check.
		Friends.SetFriendNewName((C2009_GC_FRIEND_UPDATE_NAME)obj);
		Refresh();
	}

	void GC_FRIEND_UPPER_LIMIT(object obj)
	{
		// The new limit is stored, but no screen is redrawn.
		Friends.MaxFriendNum = ((C2009_GC_FRIEND_UPPER_LIMIT)obj).upperLimit;
	}

	void GC_FRIEND_ADD_LIST(object obj)
	{
		C2009_GC_FRIEND_ADD_LIST msg = (C2009_GC_FRIEND_ADD_LIST)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		Friends.SetInviteList(msg);
		Refresh();
	}

	void GC_FRIEND_ADD_PUSH(object obj)
	{
		Friends.AddInvite((C2009_GC_FRIEND_ADD_PUSH)obj);
		Refresh();
	}

	void GC_FRIEND_CLEAR_ADD_LIST(object obj)
	{
		Friends.ClearInvite();
		Refresh();
	}

	void GC_FRIEND_ADD_AGREE(object obj)
	{
		C2009_GC_FRIEND_ADD_AGREE msg = (C2009_GC_FRIEND_ADD_AGREE)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		Friends.AddFriend(msg);
		Refresh();
	}

	void GC_FRIEND_APPLY_AGREE_ALL(object obj)
	{
		// Only the refusal path does anything: its error is shown. The reply changes no data and
		// redraws nothing.
		ErrorInfo.Refused(((C2009_GC_FRIEND_APPLY_AGREE_ALL)obj).status);
	}

	void GC_FRIEND_AGREE_ALL(object obj)
	{
		C2009_GC_FRIEND_AGREE_ALL msg = (C2009_GC_FRIEND_AGREE_ALL)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		Friends.AddAllFriend(msg);
		Refresh();
	}

	void GC_FRIEND_PUSH_GIVE_RATION(object obj)
	{
		Friends.AddNewFriendGiveRationListData((C2009_GC_FRIEND_PUSH_GIVE_RATION)obj);
		Refresh();
	}

	void GC_FRIEND_GET_GIVE_RATION(object obj)
	{
		C2009_GC_FRIEND_GET_GIVE_RATION msg = (C2009_GC_FRIEND_GET_GIVE_RATION)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		Friends.SetFriendGiveRationListData(msg);
		// leftRation is stored as leftGetRationCount and leftGiveCount as leftGivePowerCount. Both
		// receive handlers repeat this pairing.
		Friends.leftGetRationCount = msg.leftRation;
		Friends.leftGivePowerCount = msg.leftGiveCount;
		Refresh();
	}

	void GC_FRIEND_GIVE_RATION(object obj)
	{
		C2009_GC_FRIEND_GIVE_RATION msg = (C2009_GC_FRIEND_GIVE_RATION)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		// Giving only lowers the give count. The list of received gifts stays as it was.
		Friends.leftGivePowerCount = msg.leftGiveCount;
		Refresh();
	}

	void GC_FRIEND_RECEIVE_RATION(object obj)
	{
		C2009_GC_FRIEND_RECEIVE_RATION msg = (C2009_GC_FRIEND_RECEIVE_RATION)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		// The received gift's entry is removed by its id before the counts are updated.
		Friends.DelFriendGiveRationListData(msg.id);
		Friends.leftGetRationCount = msg.leftRation;
		Friends.leftGivePowerCount = msg.leftGiveCount;
		Refresh();
	}

	void GC_FRIEND_RECEIVE_ALL_RATION(object obj)
	{
		C2009_GC_FRIEND_RECEIVE_ALL_RATION msg = (C2009_GC_FRIEND_RECEIVE_ALL_RATION)obj;
		if (ErrorInfo.Refused(msg.status)) return;
		// Each gift listed in the reply is removed by id. An empty list removes nothing, but the
		// counts below are still replaced.
		foreach (listFriendGiveId given in msg.friendGiveIdList)
			Friends.DelFriendGiveRationListData(given.id);
		Friends.leftGetRationCount = msg.leftRation;
		Friends.leftGivePowerCount = msg.leftGiveCount;
		Refresh();
	}

	public void CG_FRIEND_ADD(long playerId)
	{
		// Sends a friend request for the given player id.
		NetService.Send(new C2009_CG_FRIEND_ADD_6084 { playerId = playerId });
	}

	/// <summary>Agrees to every friend request.</summary>
	public void CG_FRIEND_APPLY_AGREE_ALL()
	{
		NetService.Send(new C2009_CG_FRIEND_APPLY_AGREE_ALL_6124());
	}

	/// <summary>Gives a friend stamina.</summary>
	public void CG_FRIEND_GIVE_RATION(long friendId)
	{
		NetService.Send(new C2009_CG_FRIEND_GIVE_RATION_6129 { friendId = friendId });
	}
}
