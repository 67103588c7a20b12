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
		Transform name = transform.Find("Name"), icon = transform.Find("Icon");
		if (name != null) name.GetComponent<UILabel>().text = vo.FixedData.Name;
		if (icon != null) icon.GetComponent<UISprite>().spriteName = vo.FixedData.CardId.ToString();
	}
}
