using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The friend screen (its file is not in the first commit): the friends of GlobalData.FriendManager in their
/// order (online first), each with a stamina gift button, and the friend requests with a button that agrees to
/// them all. The controller redraws it (Refresh) when a friend reply comes.
/// </summary>
public class FriendPanel : JallavanDialogBase
{
	private GameObject friendItem;
	private GameObject inviteItem;
	private UIGrid friendGrid;
	private UIGrid inviteGrid;
	private readonly List<GameObject> rows = new List<GameObject>();

	protected override void Initialize()
	{
		base.Initialize();
		friendItem = Find("FriendItem") as GameObject;
		inviteItem = Find("InviteItem") as GameObject;
		friendGrid = Find("FriendGrid") as UIGrid;
		inviteGrid = Find("InviteGrid") as UIGrid;
		friendItem.SetActive(false);
		inviteItem.SetActive(false);
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		UIEventListener.Get((Find("Button_AgreeAll") as UIButton).gameObject).onClick = go => FriendController.Instance.CG_FRIEND_APPLY_AGREE_ALL();
		Refresh();
	}

	public void Refresh()
	{
		foreach (GameObject row in rows) DestroyImmediate(row);
		rows.Clear();
		foreach (FriendItemData friend in GlobalData.FriendManager.FriendOrderList)
		{
			GameObject row = Row(friendGrid, friendItem, friend.PlayerName);
			long id = friend.PlayerId;
			UIEventListener.Get(row.transform.Find("Button_Give").gameObject).onClick = go => FriendController.Instance.CG_FRIEND_GIVE_RATION(id);
		}
		foreach (FriendInviteData invite in GlobalData.FriendManager.InviteList)
			Row(inviteGrid, inviteItem, invite.PlayerName);
		friendGrid.Reposition();
		inviteGrid.Reposition();
	}

	private GameObject Row(UIGrid grid, GameObject item, string name)
	{
		GameObject row = NGUITools.AddChild(grid.gameObject, item);
		row.SetActive(true);
		row.transform.Find("Label_Name").GetComponent<UILabel>().text = name;
		rows.Add(row);
		return row;
	}
}
