/*
 * Turns a widget into a press-and-hold tooltip trigger. Awake adds a collider and a press handler.
 * SetItemModuleId records which reward to describe. A press builds an AwardVo for the reward type
 * and broadcasts a show event, and the release broadcasts a hide event.
 */
using System;
using UnityEngine;

[CustomLuaClass]
public class ItemToolTipsItemManager : MonoBehaviour
{
    private int rewardType;

	private int itemModuleId = -1;

    private byte cardQuality;

	void Awake()
	{
        UIEventListener.Get(this.gameObject).onPress = OnPressIcon;
		NGUITools.AddWidgetCollider(gameObject);
	}

	public void SetItemModuleId(int id, int type = 0, byte quality = 1)
	{
		itemModuleId = id;
	    rewardType = type;
	    cardQuality = quality;
	}

	private void OnPressIcon(GameObject go, bool state)
	{
		// -1 means no reward is set yet, so presses are ignored until SetItemModuleId runs.
		if (itemModuleId.Equals(-1)) return;

	    if (state)
	    {
	        AwardVo item = null;
	        // Types 0 and 7 both build an item award, and 7 also applies the stored quality. 1
	        // builds a card, 2 a troop skill and 3 a skill. Any other type broadcasts a null item.
	        if (rewardType == 0)
	        {
	            item = Util.Instance.PackageItemAward(itemModuleId);
	        }
	        else if (rewardType == 1)
	        {
	            item = Util.Instance.PackageCardAward(itemModuleId, cardQuality, "1");
	        }
	        else if (rewardType == 2)
	        {
	            item = Util.Instance.PackageTroopSkill(itemModuleId, 0, true);
	        }
            else if (rewardType == 7)
            {
                item = Util.Instance.PackageItemAward(itemModuleId);
                item.Quality = cardQuality;
            }
            else if (rewardType == 3)
            {
                 item = Util.Instance.PackageSkillAward(itemModuleId);
            }

	        Messenger.Broadcast(AwardEvent.AwardTooltipShow.ToString(), item);
	    }
	    else
	    {
	        Messenger.Broadcast(AwardEvent.AwardTooltipHide.ToString());
	    }

		// The tips sound plays on both press and release.
		AudioManager.Play(AudioEnum.Audio_Tips_Window);
	}
}
