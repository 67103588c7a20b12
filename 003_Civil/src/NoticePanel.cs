/*
 * Shows a scrolling list of notices from a JSON array. NoticePanel clones the NoticeItem template
 * under the scroll view once per entry, adds a NoticeItem component to each clone and stacks the
 * clones using each one's Height. NoticeItem fills the title and content and moves its separator
 * line to the content's y minus its height. An SDK start log is sent in SetData and a completed
 * log on close.
 */
using UnityEngine;
using System.Collections.Generic;
using Config;
using ArabicSupport;
using Util;
using SimpleJson;

public class NoticeItem : MonoBehaviour
{
	private Transform myTrans;
	private UILabel label_title;
	private UILabel label_content;
	private Transform sprite_line;

	private Vector3 tempVect = Vector3.zero;

	/// <summary>
	/// Set by SetData to the line's local y; the panel adds it to this item's y to place the next
	/// item.
	/// </summary>
	public float Height;

	private void Awake()
	{
		myTrans = transform;
		label_title = myTrans.FindChild("Label_Title").GetComponent<UILabel>();
		label_content = myTrans.FindChild("Label_Content").GetComponent<UILabel>();
		sprite_line = myTrans.FindChild("Sprite_Line");
	}

	internal void SetData(JsonObject jsonData)
	{
		label_title.text = jsonData["title"].ToString();
		label_content.text = jsonData["content"].ToString();

		tempVect = sprite_line.transform.localPosition;
		tempVect.y = label_content.transform.localPosition.y - label_content.height;
		sprite_line.localPosition = tempVect;

		Height = tempVect.y;

	}
}

[CustomLuaClass]
public class NoticePanel : JallavanDialogBase
{
	private GameObject button_certain;
	private UIScrollView scrollview;
	private GameObject sprite_mask;
	private GameObject noticeItem;
	private List<NoticeItem> controls = new List<NoticeItem>();
	protected override void Initialize()
	{
		base.Initialize();
		button_certain = Find("Button_Certain") as GameObject;
		scrollview = Find("Scroll View") as UIScrollView;
		noticeItem = Find("NoticeItem") as GameObject;
		(Find("CommonWindow/Label_Title") as UILabel).text = LS.Str("notice_title");
		(Find("Button_Certain/Label") as UILabel).text = LS.Str("common_ok");
		UIEventListener.Get(button_certain).onClick = OnClickClose;
	}
    
	private void OnClickClose(GameObject go)
	{
		Close();
		SDKLogData.ActCompleted(6, SDKActLogType.GetNameByType(6));
	}


	public void SetData(SimpleJson.JsonArray datas)
	{
		controls.Clear();
		int count = datas.Count;
		Vector3 initPos = Vector3.zero;
		for (int i = 0; i < count; i++)
		{
			GameObject go = NGUITools.AddChild(scrollview.gameObject, noticeItem);
			go.SetActive(true);
			NoticeItem control = go.AddComponent<NoticeItem>();
			// Each item starts at the previous item's y plus that item's Height: an item at 0
			// whose line sits at -120 puts the next one at -120.
			initPos.y = i == 0 ? 0f : controls[i - 1].transform.localPosition.y + controls[i - 1].Height;
			control.transform.localPosition = initPos;
			control.SetData(datas[i] as JsonObject);
			controls.Add(control);
		}
		// Called once all items are placed, so the scroll view resets over the full list.
		scrollview.ResetPosition();
		SDKLogData.ActStart(6, SDKActLogType.GetNameByType(6));
	}
}
