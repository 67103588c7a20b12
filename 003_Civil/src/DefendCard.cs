/*
 * Wraps a card slot's transform without being a component. The constructor finds the icon, empty,
 * quality and lock sprites plus five star sprites, and forwards presses on the slot to the
 * supplied callback together with the current CardVO. SetCardListData either fills the slot from a
 * CityListCard or shows a locked, empty slot.
 */
using UnityEngine;
using System;
using Civil.Data.Card;

public class DefendCard
{
    #region Field

    public Transform transform;

    private Transform trans_starsParent;

    private UISprite spriteIcon;

    private UISprite spriteEmpty;

    private UISprite spriteQuality;

    private UISprite spriteLock;

    private UISprite[] spriteStars;

    private CardVO cardVo;

    private Action<CardVO, bool> onPress;

    #endregion

    #region Constructors

    public DefendCard(Transform trans, Action<CardVO, bool> action)
    {
        transform = trans;
        spriteIcon = transform.Find("Sprite_Icon").GetComponent<UISprite>();

        spriteEmpty = transform.Find("Sprite_Empty").GetComponent<UISprite>();

        spriteQuality = transform.Find("Sprite_Quality").GetComponent<UISprite>();

        spriteLock = transform.Find("Sprite_Lock").GetComponent<UISprite>();

        spriteStars = new UISprite[5];
        trans_starsParent = transform.Find("Stars");
        for (int i = 0, len = spriteStars.Length; i < len; i++)
            spriteStars[i] = trans_starsParent.Find("Sprite_Star" + (i + 1)).GetComponent<UISprite>();

        onPress = action;

        UIEventListener.Get(transform.gameObject).onPress = OnPressCard;

    }

    #endregion

    #region Public Methods

    /// <summary>
    /// 态按下仙人  
    /// </summary>
    private void OnPressCard(GameObject go, bool state)
    {

        // Passes whatever cardVo currently holds: null before any card is set, and the last card
        // even after the slot is emptied.
        onPress(cardVo, state);
    }

    public void SetCardListData(CityListCard cityListCard)
    {
        if (cityListCard != null)
        {
            if (cardVo == null)
            {
                // The same CardVO is reused across refreshes, so references handed to onPress
                // earlier see later changes.
                cardVo = new CardVO();
            }
            cardVo.CardModelId = cityListCard.cardId;
            cardVo.CardQuality = cityListCard.cardQuality;
            cardVo.CardStar = (short)cityListCard.cardStar;
            // Static card data comes from the player's own card with the same model id.
            cardVo.FixedData = GlobalData.PlayerVo.GetCardVoByModelId(cardVo.CardModelId).FixedData;
            string cardIcon = cityListCard.cardId.ToString();
            int atlasType = cardVo.FixedData.CardAtlasType;
            SpriteProxy.SetCardSpriteProxy(spriteIcon, atlasType);
            string qualitySpriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(cardVo.CardQuality);
            int starCount = cardVo.CardStar;
            NGUITools.SetActive(spriteIcon.gameObject, true);
            NGUITools.SetActive(spriteEmpty.gameObject, false);
            NGUITools.SetActive(spriteLock.gameObject, false);
            NGUITools.SetActive(trans_starsParent.gameObject, true);
            UpdateInfo(cardIcon, qualitySpriteName, starCount);
        }
        else
        {
            // An empty slot gets the quality-1 frame and shows the empty and lock sprites in place
            // of the icon and stars.
            spriteQuality.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(1);
            NGUITools.SetActive(spriteIcon.gameObject, false);
            NGUITools.SetActive(spriteEmpty.gameObject, true);
            NGUITools.SetActive(spriteLock.gameObject, true);
            NGUITools.SetActive(trans_starsParent.gameObject, false);
        }
    }

    public void UpdateInfo(string icon, string quality, int starCount)
    {
        spriteIcon.spriteName = icon;
        spriteQuality.spriteName = quality;
        for (int i = 0, iLen = spriteStars.Length; i < iLen; i++)
        {
            // Above five stars, all slots switch to the diamond sprite and only starCount − 5 are
            // shown. For example, 7 shows 2 diamonds, 3 shows 3 stars, and any value of 10 or more
            // shows all 5.
            spriteStars[i].spriteName = starCount > 5 ? "icon-zuanshi-d" : "icon-stars-d";
            spriteStars[i].gameObject.SetActive(starCount > 5 ? i < (starCount - 5) : i < starCount);
        }
    }
    #endregion
}
