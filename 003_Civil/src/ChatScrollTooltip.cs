/*
 * Scrolls broadcast messages across a banner one at a time. PutMsgInQueue2ScrollShow shows the
 * banner and queues the message, re-sorting the queue for a non-zero priority. CheckIsScrollNext
 * starts the head message only while the position tween is idle. When the tween ends,
 * OnScrollFinish, registered in Initialize, takes the next message or hides the banner once the
 * queue is empty.
 */
using UnityEngine;
using System.Collections.Generic;

public class ChatScrollTooltip : WindowControl
{
	public UIPanel RootPanel;
	public UIPanel SubPanel;
	public UILabel scrollMsgLabel;
	public TweenPosition tweenPos;

    private Transform objGangWarChat;
    public float scrollWidth = 830f;
    protected readonly float gangWarScollWidth = 460f;
	/// <summary>
	/// Static, so every banner scrolls at 120 units per second.
	/// </summary>
	private static float scrollSpeed = 120f;
	// 待显示的消息
	private LinkedList<BroadcastVo> msgList = new LinkedList<BroadcastVo>();

	public override void Initialize()
	{
		RootPanel = Find("RootPanel") as UIPanel;
		SubPanel = Find("SubPanel") as UIPanel;
		scrollMsgLabel = Find("scrollMsgLabel") as UILabel;
		tweenPos = Find("tweenPos") as TweenPosition;
		objGangWarChat = this.transform.FindChild("SpriteJiao");
        tweenPos.AddOnFinished(OnScrollFinish);
	}

	public void PutMsgInQueue2ScrollShow(string msgStr, int priority = 0)
	{
		this.gameObject.SetActive(true);

		BroadcastVo temp = new BroadcastVo ();
		temp.msg = msgStr;
		temp.priority = priority;
		msgList.AddLast (temp);
		
		// 优先级,如果不是0就优先显示
		if (priority != 0) {
			// The sorted list replaces msgList, so the reference held before this call is dropped.
			msgList = GameUtils.SortLinkedList(msgList, false);
		}
		
		CheckIsScrollNext ();
		
	}
	
	private void CheckIsScrollNext()
	{
		// 播放完成后的消息
		if (!tweenPos.enabled) 
		{
			if (msgList.Count > 0)
			{
				string msgStr = msgList.First.Value.msg;
				msgList.RemoveFirst ();
				
				ScrollMsg (msgStr);
			}
			else {
				this.gameObject.SetActive(false);
			}
		}
	}
	
	private void ScrollMsg(string msgStr)
	{
        if (objGangWarChat != null)
        {
            // With the gang-war icon present, a message is "text$flag": flag "0" picks the horn
            // icon, and any other value picks the defence icon.
            var strs = msgStr.Split('$');
            scrollMsgLabel.text = strs[0];
            objGangWarChat.GetComponent<UISprite>().spriteName = strs[1] == "0" ? "icon_gonghuizhan-laba" : "icon_gonghuizhan-fangyu";
        }
        else
        {
            scrollMsgLabel.text = msgStr;
        }
		scrollMsgLabel.transform.localPosition = Vector3.zero;

		Vector3 to = tweenPos.from;
        // The distance covers the visible width plus the label plus 10. A 200-wide label gives
        // 830+200+10 = 1040, so the scroll takes 1040/120 ≈ 8.7 s. The gang-war width gives 670,
        // or about 5.6 s.
        float totalWidth = (objGangWarChat == null ? scrollWidth : gangWarScollWidth) + scrollMsgLabel.width + 10;
		to.x -= totalWidth;
		tweenPos.to = to;
		tweenPos.duration = totalWidth/scrollSpeed;
		// Rewinding to tweenPos.from makes each message start from the same point.
		tweenPos.ResetToBeginning ();
		tweenPos.PlayForward ();
	}

	// 补上scroll Finish判断,播放下一个消息
	public void OnScrollFinish()
	{
		CheckIsScrollNext ();
	}
}
