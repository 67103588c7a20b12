/*
 * Row in the quick-chat list that shows a preset phrase. Its send button asks ChatModel to send
 * that phrase by its table id, then hides the list the row belongs to. SetData must run before any
 * click, because it supplies both the id and the list object.
 */
using UnityEngine;
using Civil.Freedom;
using Civil.Data.Item;
using Assets.Scripts.Model;

/// <summary>
/// Chat quick select item.
/// </summary>
public class ChatQuickSelectItem : ScriptBehaviour
{
	GameObject sendBtn;
	GameObject parentGo;
	UILabel btnLabel;
	UILabel infoLabel;

	int id;

	protected override void Awake ()
	{
		base.Awake ();

		sendBtn = transform.FindChild ("btnSend").gameObject;
		btnLabel = transform.FindChild ("btnSend/sendLabel").GetComponent<UILabel> ();
		infoLabel = transform.FindChild ("Label").GetComponent<UILabel> ();

		btnLabel.text = LS.Str("common_send");
		UIEventListener.Get (sendBtn).onClick = OnSendBtnClick;
	}

	public void SetData(GameObject go,Fast_chatData chatData){
		parentGo = go;
		infoLabel.text = chatData.contentSelect;
		id =chatData.id;
	}

	void OnSendBtnClick(GameObject obj){
		ChatModel.Instance.CG_SEND_FAST_CHAT (id);
		parentGo.SetActive (false);
	}
}
