/*
 * Plays queued text strings one at a time as a right-to-left marquee. PutMsgInQueue2ScrollShow
 * makes the object active, adds the string to the end of the queue, and starts the next string
 * only while the position tween is disabled. OnScrollFinish repeats that check, which either plays
 * the next string or hides the object once the queue is empty.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChatScrollController : MonoBehaviour
{
    public UIPanel RootPanel;
    public UIPanel SubPanel;
    public UILabel scrollMsgLabel;
    public TweenPosition tweenPos;

    public float scrollWidth;

    private LinkedList<string> msgList = new LinkedList<string>();

    private static float scrollSpeed = 120;

    /// <summary>
    /// Calls AdjustDepth again whenever SubPanel.depth + 1 no longer equals
    /// UIPanel.nextUnusedDepth, which happens when another panel has taken a higher depth.
    /// </summary>
    private void Update()
    {
        if (SubPanel.depth + 1 != UIPanel.nextUnusedDepth)
        {
            GameUtils.AdjustDepth(gameObject, UIPanel.nextUnusedDepth);
        }
    }

    public void PutMsgInQueue2ScrollShow(string msgStr)
    {
        gameObject.SetActive(true);
        msgList.AddLast(msgStr);
        CheckIsScrollNext();
    }

    private void CheckIsScrollNext()
    {
        if (!tweenPos.enabled)
        {
            if (msgList.Count > 0)
            {
                string str = msgList.First.Value;
                msgList.RemoveFirst();
                ScrollMsg(str);
            }
            else
            {
                gameObject.SetActive(false);
            }
        }
    }

    private void ScrollMsg(string msgStr)
    {
        scrollMsgLabel.text = msgStr;
        scrollMsgLabel.transform.localPosition = Vector3.zero;

        // The label travels the view width plus its own width plus 10 at 120 units per second, so
        // it leaves the view completely. For example, width 600 and text width 230 give 840 units
        // over 7 seconds.
        Vector3 to = tweenPos.from;
        float toWidth = scrollWidth + scrollMsgLabel.width + 10;
        to.x -= toWidth;
        tweenPos.to = to;
        tweenPos.duration = toWidth / scrollSpeed;

        tweenPos.ResetToBeginning();
        tweenPos.PlayForward();
    }

    public void OnScrollFinish()
    {
        CheckIsScrollNext();
    }

    [ContextMenu("Execute")]
    public void Test()
    {
        ScrollMsg("1234567891011122222333444");
    }
}
