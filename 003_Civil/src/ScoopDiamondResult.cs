/*
 * Builds the dig result screen as soon as the object wakes. It looks up its labels, then reads
 * GlobalData.SceneVo.GcPlayerResult to show the damage dealt, that damage as a share of the HP
 * value, and one item per reward laid out in a centered row. Tapping the background plays a sound,
 * switches to the big map scene and broadcasts UI_CLOSE_RESULT.
 */
using Civil.CommonItem;
using Proto;
using System;
using UnityEngine;

public class ScoopDiamondResult : MonoBehaviour
{
	private GameObject effectParent;

	//bg
	private GameObject bg;

	private UILabel labelBack;
	private UILabel labeMyharm;
	private UILabel labelReward;
	private UILabel labelBlood;
	private UILabel harmValue;
	private UILabel bloodValue;

	private Transform rewardLayer;
	void Awake()
	{
		InitUI();
		// ShowResult must follow InitUI, which fills every field it writes to.
		ShowResult();
	}

	void InitUI()
	{
		effectParent = this.transform.Find("ResultGo/EffectContainer").gameObject;
		bg = this.transform.Find("bg").gameObject;
		labeMyharm = this.transform.Find("Win/Labe_myharm").GetComponent<UILabel>();
		labelReward = this.transform.Find("Win/Label_reward").GetComponent<UILabel>();
		labelBlood = this.transform.Find("Win/Label_blood").GetComponent<UILabel>();
		harmValue = this.transform.Find("Win/Label_harm_value").GetComponent<UILabel>();
		bloodValue = this.transform.Find("Win/Label_blood_value").GetComponent<UILabel>();
		rewardLayer = this.transform.Find("RewardLayer");
		labeMyharm.text = LS.Str("scoopdiamond_harm");
		labelReward.text = LS.Str("scoopdiamond_reward");
		labelBlood.text = LS.Str("scoopdiamond_blood");
		labelBack = transform.FindChild("ResultGo/Label_Back").GetComponent<UILabel>();
		labelBack.text = LS.Str("result_labelback");
		UIEventListener.Get(bg.gameObject).onClick = CloseForm;
	}

	void ShowResult()
	{
		PlayerEffect();
		updateNum();
		CreateItemShow();
	}

	void updateNum()
	{
		if (GlobalData.SceneVo.GcPlayerResult == null)
		{
			return;
		}
		string damage = GetResultByKey("DAMAGE");
		string hp = GetResultByKey("HP");
		harmValue.text = damage;
		// harmValue is set before this check, so it shows the damage even when HP is missing; a
		// missing value blanks only the blood label.
		if (string.IsNullOrEmpty(damage) || string.IsNullOrEmpty(hp))
		{
			bloodValue.text = string.Empty;
			return;
		}
		// The strings are compared first, so an exact match reads 100%. Otherwise damage "250" and
		// HP "1000" give 250*100/1000 = "25.00%".
		bloodValue.text = hp.Equals(damage) ? "100%" : (Convert.ToSingle(damage)*100/Convert.ToSingle(hp)).ToString("f2")+"%";
	}

	string GetResultByKey(string key)
	{
		if (GlobalData.SceneVo.GcPlayerResult == null)
		{
			return null;
		}
		map[] maps = GlobalData.SceneVo.GcPlayerResult.datas;
		for(int i= 0;i < maps.Length; i++)
		{
			// A linear scan that returns the first entry with the key, or null when none matches.
			if (maps[i].key.Equals(key))
			{
				return maps[i].value;
			}
		}
		return null;
	}
	
	void CreateItemShow()
	{
		if (GlobalData.SceneVo.GcPlayerResult == null)
		{
			return ;
		}
		RewardList[] rewardLists = GlobalData.SceneVo.GcPlayerResult.rewardList;
		float itemWith = 110;
		//判断物品个数
		float beginPosX = (rewardLists.Length-1) * -0.5f * itemWith;
		for (int i = 0; i < rewardLists.Length; i++)
		{
			RewardList vo = rewardLists[i];
			GameObject item = CivilCommonItem.CreateCommonItem(vo.id, vo.count, vo.type);
			item.transform.parent = rewardLayer;
			item.transform.localScale = Vector3.one;
			item.transform.localPosition = new Vector3(beginPosX + i * itemWith, 0, 0);
		}
	}

	private void PlayerEffect()
	{
		string effect = "Effect_jiesuan";
		// The returned instance is not kept; the effect stays parented under EffectContainer.
		GameObject effectObj = ResourceLoader.Instantiate(ResPath.EffectsPath + effect, effectParent) as GameObject;
	}

	void CloseForm(GameObject go)
	{
		AudioManager.Play(AudioEnum.Audio_Close_Button_Click);
		// The scene switch is requested before the close broadcast.
		SingletonMono<GameController>.Instance.EnterScene(SceneDefinition.BigMapScene);
		Close();
	}

	void Close()
	{
		Messenger.Broadcast(GameEvent.UI_CLOSE_RESULT.ToString());
	}
}
