/*
 * Shows a timed pop-up for a finished task. Initialize must run first: it finds the widgets,
 * builds the icon item and effect, stores the slide positions and hides the window. SetData fills
 * the title, text and icon from the "task" table, then slides the background from downVect to
 * normalVect while fading it in over 0.25 s. It also starts the OnWaitFor coroutine, which hides
 * the window after 2 s and clears the shared UIPriorityManager busy flag. SetStaticData only
 * rewrites the two labels.
 */
using System.Collections;
using System.Collections.Generic;
using Civil.CommonItem;
using UnityEngine;

public class AchievementCompleteTooltip : WindowControl
{
	private GameObject item;
	private GameObject effect;
	private UISprite background;
	private UISprite spriteItem;
	private UISprite spriteQuality;
	private UISprite spriteIconBg;
	private UILabel labelTitle;
	private UILabel labelContent;
	private Vector3 downVect;
	private Vector3 upVect;
	private Vector3 normalVect;

	public override void Initialize()
	{
		background = Find("Sprite_BG") as UISprite;
		labelTitle = Find("Label_Title") as UILabel;
		labelContent = Find("Label_Content") as UILabel;
		// The icon item is a child of the background at x -188, so it moves and fades together
		// with the background tweens.
		item = CivilCommonItem.AddCommonItem(background.transform.gameObject, new Vector2(-188, 0));
		spriteItem = item.transform.Find("Sprite_Icon").GetComponent<UISprite>();
		spriteQuality = item.transform.Find("Sprite_Quality").GetComponent<UISprite>();
		spriteIconBg = item.transform.Find("Sprite_IconBg").GetComponent<UISprite>();
		AddEffect();
		spriteQuality.spriteName = "Frame-box-b";
		item.gameObject.transform.localScale = Vector3.one;
		// Depths 22, 24 and 25 stack the icon background behind the icon, and the quality frame
		// above both.
		spriteItem.depth = 24;
		spriteQuality.depth = 25;
		spriteIconBg.depth = 22;

		downVect = new Vector3(0, 100, -650);
		upVect = new Vector3(0, -200, -650);
		normalVect = new Vector3(0, 350, -650);

		transform.gameObject.SetActive(false);
	}

	public void SetStaticData(int taskId, float time = 0)
	{
		// A non-positive id or a negative time returns early and leaves the labels as they were;
		// time has no other use.
		if (taskId <= 0 || time < 0)
		{
			return;
		}

		TaskData taskData = (TaskData)DATA.GetItemInFileById("task", taskId);
		labelTitle.text = taskData.name;
		labelContent.text = taskData.info;
	}

	private void AddEffect()
	{
		if (effect == null)
		{
			GameObject temp = ResourceLoader.Instantiate("UI/Tooltip/Effect_dacheng", background.gameObject);
			temp.transform.localPosition = new Vector3(0, 155, 0);
		}
	}

	public void SetData(int taskId, TipsType type = TipsType.Normal, bool codlier = true)
	{
		if (taskId <= 0)
		{
			gameObject.SetActive(false);
			return;
		}

		gameObject.SetActive(true);
		// Shown at 0.8 scale, replacing the Vector3.one set in Initialize.
		item.gameObject.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
		CancelInvoke("OnWaitFor");
		TaskData taskData = (TaskData)DATA.GetItemInFileById("task", taskId);
		labelTitle.text = taskData.name;
		labelContent.text = taskData.info;
		SpriteProxy.SetSpriteProxy(spriteItem, ResPath.ConsumeAtlas);
		// The numeric mission_icon becomes the sprite name, looked up in the consume atlas set on
		// the line before.
		spriteItem.spriteName = taskData.mission_icon.ToString();
		background.transform.localPosition = downVect;
		TweenPosition.Begin(background.gameObject, 0.25f, normalVect);
		background.alpha = 0f;
		TweenAlpha.Begin(background.gameObject, 0.25f, 1f);
		// The 0.25 s slide and fade take up the start of the coroutine's 2 s wait.
		StartCoroutine(OnWaitFor());
	}

	private IEnumerator OnWaitFor()
	{
		yield return new WaitForSeconds(2f);
		background.transform.localPosition = normalVect;
		background.alpha = 1f;
		TweenAlpha.Begin(background.gameObject, 0.25f, 0f);
		gameObject.SetActive(false);
		SingletonMono<UIPriorityManager>.Instance.busy = false;
	}
}
