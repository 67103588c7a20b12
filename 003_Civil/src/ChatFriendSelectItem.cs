using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The chat's list of online friends to whisper to: one row a friend under "Grid", from the inactive
/// template "Grid/item"; clicking a row tells the chat panel (ChatEvent.OnSelectFriend) who was picked.
/// </summary>
public class ChatFriendSelectItem : MonoBehaviour
{
	public void UpdataItem(List<FriendItemData> list)
	{
		Transform grid = transform.Find("Grid");
		GameObject template = grid.Find("item").gameObject;
		foreach (Transform child in grid)
		{
			if (child.gameObject != template) Destroy(child.gameObject);
		}
		foreach (FriendItemData friend in list)
		{
			GameObject go = NGUITools.AddChild(grid.gameObject, template);
			go.name = friend.PlayerId.ToString();
			go.SetActive(true);
			go.transform.Find("Label").GetComponent<UILabel>().text = friend.PlayerName;
			long id = friend.PlayerId;
			UIEventListener.Get(go).onClick = _ => Messenger.Broadcast<long>(ChatEvent.OnSelectFriend.ToString(), id);
		}
		grid.GetComponent<UIGrid>().Reposition();
	}
}
