/*
 * Shows a short text notice that slides and fades. SetData colours the text, sizes both frames to
 * fit the label and moves the background up from downVect to normalVect while it fades in. After
 * 1.5 s OnWaitFor moves it on to upVect and fades it out. SetStaticData shows the text in place at
 * full opacity and schedules the exit only when time is positive. Both cancel any pending
 * OnWaitFor first, so a new message restarts the timer.
 */
using UnityEngine;

[CustomLuaClass]
public class ErrorMessageTooltip : WindowControl
{
	private UISprite background;
	private UISprite typeSp;
	private UILabel label;
	private UISprite frame;
	private UISprite inframe;
	
	// 提示动画的控制,淡入淡出
	private TweenAlpha alpha;
	private Vector3 downVect;
	private Vector3 upVect;
	private Vector3 normalVect;
	
	public override void Initialize()
	{
		background = Find("Background") as UISprite; 
		typeSp = Find("TypeSprite") as UISprite;
		label = Find ("Label") as UILabel;
		frame = Find ("Bg") as UISprite;
		inframe = Find ("Bg_1") as UISprite;
		
		downVect = new Vector3 (0, -100, -650);
		upVect = new Vector3 (0, 100, -650);
		normalVect = new Vector3 (0, 0, -650);
		
		alpha = background.GetComponent<TweenAlpha> ();

		typeSp.gameObject.SetActive (false);
	}
	
	public void SetStaticData(string content, float time = 0f)
	{
		CancelInvoke ("OnWaitFor");
		label.text = content;

		background.alpha = 1f;
		background.transform.localPosition = normalVect;
		if (time > 0)
		{
			InvokeRepeating ("OnWaitFor", time, 0f);
		}
	}
	
	public void SetData(string content, TipsType type = TipsType.Normal, int fontSiz = 24, bool codlier = true)
	{
		if (string.IsNullOrEmpty (content)) 
		{
			gameObject.SetActive (false);			
			return;
		}
		// The size passed in is overwritten, so the label is always 24.
		fontSiz = 24;
		gameObject.SetActive (true);
		CancelInvoke ("OnWaitFor");
		label.fontSize = fontSiz;
		// NGUI colour markup wraps the text; "[-]" ends the colour.
		label.text = "[FDE9BB]" + content + "[-]";

		// Only Normal is handled. Other types skip the sound and keep the earlier frame widths.
		switch (type) 
		{
		case TipsType.Normal:
			AudioManager.Play (AudioEnum.Audio_Tips_Window);
			typeSp.gameObject.SetActive (false);
			label.transform.localPosition = Vector3.zero;
			// Example: a 300-wide label at size 24 gives an inner width of 300+24-14+150 = 460 and
			// an outer width of 474, so the outer frame is always 14 wider.
			inframe.width = label.width + label.fontSize - 14 + 150;
			frame.width = label.width + label.fontSize + 150;
			break;
		}

		background.transform.localPosition = downVect;
		TweenPosition.Begin (background.gameObject, 0.25f, normalVect);
		background.alpha = 0f;
		TweenAlpha.Begin (background.gameObject, 0.25f, 1f);
		InvokeRepeating ("OnWaitFor", 1.5f, 0f);
	}
	
	private void OnWaitFor()
	{
		background.transform.localPosition = normalVect;
		TweenPosition.Begin (background.gameObject, 0.25f, upVect);
		background.alpha = 1f;
		TweenAlpha.Begin (background.gameObject, 0.25f, 0f);
	}
}
