/*
 * Card tooltip that gets or adds a CardPrefabInfoManager on the "CardPrefab" child and passes it a
 * card VO.
 */
using Civil.Data.Card;
using UnityEngine;

public class TooltipCardInfo : WindowControl
{
    private CardPrefabInfoManager card;

    public override void Initialize()
    {
        var cardObj = transform.Find("CardPrefab").gameObject;
        card = cardObj.GetIfNotAdd<CardPrefabInfoManager>();
    }

    public void ShowBigCardView(CardVO vo)
    {
        card.UpdateInfo(vo, 1, 1);
    }
}
