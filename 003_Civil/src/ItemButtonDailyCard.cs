/*
 * Drives the markers on the card button whenever UpdateMainRedTips is broadcast.
 */
using System.Linq;
using Civil.Const;
using Civil.Data.Card;
using Civil.Data.Card.Extensions;
using UnityEngine;

// @brief 日常->卡牌按钮
public class ItemButtonDailyCard : BaseRedTips
{
    private GameObject transNew;

    protected override void Awake()
    {
        base.Awake();
        transNew = transform.Find("SpriteNew").gameObject;
        Messenger.AddListener(CardSystemEvent.UpdateMainRedTips.ToString(), OnUpdateRedTips);
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
        Messenger.RemoveListener(CardSystemEvent.UpdateMainRedTips.ToString(), OnUpdateRedTips);
    }

    /// <summary>
    /// Both markers are cleared first. If any hero or soldier card is new, only the new marker
    /// shows. Otherwise the hint shows when any such card can raise quality or star (the loop stops
    /// there), or when CanEquipCard returns anything but -1.
    /// </summary>
    protected override void OnUpdateRedTips()
    {
        transNew.SetActive(false);
        goHint.SetActive(false);

        var card_vos = GlobalData.PlayerVo.GetCardsList().Where(v0 => (v0.FixedData.CardType == CardDataType.Hero || v0.FixedData.CardType == CardDataType.Soldier)).ToList();
        var new_cards = card_vos.Where(card => card.State() == CardVO.CardState.New).ToList();

        if (new_cards.Count > 0)
        {
            transNew.SetActive(true);
        }
        else
        {
            CardVO card = null;
            for (int i = 0, imax = card_vos.Count; i < imax; ++i)
            {
                card = card_vos[i];
                if (Util.Instance.CanUpCardQuality(card) || Util.Instance.CanUpCardStar(card))
                {
                    goHint.SetActive(true);
                    break;
                }
                else if (Util.Instance.CanEquipCard(card) != -1)
                {
                    goHint.SetActive(true);
                }
            }
        }
    }
}
