using Civil.Data.Card;
using UnityEngine;

/// <summary>
/// A card's face: its "Name" label and "Icon" sprite, filled from the card.
/// </summary>
public class CardPrefabInfoManager : MonoBehaviour
{
	public CardVO Card;

	public void UpdateInfo(CardVO vo, int type, int showType = 0)
	{
		Card = vo;
	}
}
