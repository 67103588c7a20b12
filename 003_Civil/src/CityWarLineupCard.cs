using System;
using UnityEngine;
using Civil.Data.Card;

/// <summary>
/// One slot of a stronghold's defensive lineup (CityWarLineupPanel): a card, an empty slot, or a
/// slot locked past the commander's grid. A click hands the slot's card and index to OnClickAction.
/// </summary>
public class CityWarLineupCard : CityWarCard
{
	public Action<int, int> OnClickAction;

	private int index;
	private CardSitStatus state;
	private Transform transEmpty, transLock, transEffect, transChange, transCancel;

	public CityWarLineupCard(Transform trans, int index)
		: base(trans)
	{
		this.index = index;
		transEmpty = transform.Find("Sprite_Empty");
		transLock = transform.Find("Sprite_Lock");
		UIEventListener.Get(transform.gameObject).onClick = OnClickGo;
	}

	private void OnClickGo(GameObject go)
	{
		if (OnClickAction != null)
		{
			OnClickAction(CardModelId, index);
		}
	}

	public int State()
	{
		return (int)state;
	}

	/// <summary>A saved lineup card is shown from the player's own card of that model.</summary>
	public void UpdateInfo(CityListCard vo)
	{
		CardVO cardvo = vo == null ? null : GlobalData.PlayerVo.GetCardVoByModelId(vo.cardId);
		if (cardvo == null)
		{
			UpdateInfo(false);
			return;
		}
		UpdateInfo(cardvo);
	}

	public override void UpdateInfo(CardVO cardvo)
	{
		base.UpdateInfo(cardvo);
		SetState(CardSitStatus.LINEUPED);
	}

	/// <summary>Empties the slot; CardModelId reads 0 afterwards.</summary>
	public void UpdateInfo(bool locked)
	{
		spriteIcon.spriteName = string.Empty;
		spriteQuality.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(1);
		NGUITools.SetActive(spriteIcon.gameObject, false);
		NGUITools.SetActive(transStars.gameObject, false);
		NGUITools.SetActive(lblCost.gameObject, false);
		NGUITools.SetActive(spriteCost.gameObject, false);
		SetState(locked ? CardSitStatus.LOCKED : CardSitStatus.EMPTY);
	}

	private void SetState(CardSitStatus value)
	{
		state = value;
		NGUITools.SetActive(transEmpty.gameObject, value == CardSitStatus.EMPTY);
		NGUITools.SetActive(transLock.gameObject, value == CardSitStatus.LOCKED);
	}

	public void ShowEffect()
	{
		transEffect = PlayEffect(transEffect, "Effects/YT_pre/Effect_UIzqpeizhi02");
	}

	public void ShowChange()
	{
		transChange = PlayEffect(transChange, "Effects/YT_pre/Effect_UIzqtihuan");
	}

	public void ShowCancel()
	{
		transCancel = PlayEffect(transCancel, "Effects/YT_pre/Effect_UIzqchexiao");
	}

	/// <summary>Each effect is made once on the quality frame and shown again for one second on later calls.</summary>
	private Transform PlayEffect(Transform effect, string path)
	{
		if (effect == null)
		{
			effect = ResourceLoader.Instantiate(path, spriteQuality.gameObject).transform;
			effect.gameObject.AddComponent<EffectController>().timer = 1f;
		}
		NGUITools.SetActive(effect.gameObject, true);
		return effect;
	}
}
