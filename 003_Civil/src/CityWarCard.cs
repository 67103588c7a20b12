/*
 * Wraps a card widget's child sprites and labels so city-war screens can fill it from a card model
 * or a CardVO. The constructor caches the icon, quality frame, five stars, cost label and cost
 * sprite, and hides the defend marker. UpdateInfo dispatches on card type to the virtual troop or
 * skill fill method. CardModelId recovers the shown card id from the icon's sprite name. FullCard
 * and CanLineupCard switch the widget between a dimmed look and a normal look.
 */
using Civil.Const;
using UnityEngine;
using Civil.Data.Card;
using Config;

public class CityWarCard
{
    public Transform transform;

    protected UISprite spriteIcon;
    protected UISprite spriteQuality;
    protected Transform transStars;
    protected UISprite[] arrStar;
    protected UILabel lblCost;
    protected UISprite spriteCost;
    private UISprite spriteDefend;

    /// <summary>
    /// Children are looked up by fixed names; the stars are Sprite_Star1 through Sprite_Star5 under
    /// Stars.
    /// </summary>
    public CityWarCard(Transform transform)
    {
        this.transform = transform;
        spriteIcon = transform.Find("Sprite_Icon").GetComponent<UISprite>();
        spriteQuality = transform.Find("Sprite_Quality").GetComponent<UISprite>();

        transStars = transform.Find("Stars");
        spriteDefend = transform.Find("SpriteDefend").GetComponent<UISprite>();

        arrStar = new UISprite[5];

        for (int i = 0, imax = arrStar.Length; i < imax; i++)
        {
            arrStar[i] = transStars.Find("Sprite_Star" + (i + 1)).GetComponent<UISprite>();
        }

        lblCost = transform.Find("Label_Cost").GetComponent<UILabel>();
        spriteCost = transform.Find("Sprite_Cost").GetComponent<UISprite>();

        spriteDefend.gameObject.SetActive(false);
    }

    /// <summary>
    /// This works because both update methods name the icon sprite after the model id; an empty or
    /// unparsable name returns 0.
    /// </summary>
    public int CardModelId
    {
        get 
        {
            int outValue = 0;
            int.TryParse(spriteIcon.spriteName, out outValue);
            return outValue;
        }
    }
    public virtual void UpdateTroopCard(int cardModelId, int quality, int cardStar, int provision)
    {
        NGUITools.SetActive(spriteIcon.gameObject, true);
        // The atlas type relies on GetCardVoByModelId returning a card for this model id.
        int type = GlobalData.PlayerVo.GetCardVoByModelId(cardModelId).FixedData.CardAtlasType;

        SpriteProxy.SetCardSpriteProxy(spriteIcon, type);
        spriteIcon.spriteName = cardModelId.ToString();
        spriteQuality.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(quality);

        NGUITools.SetActive(transStars.gameObject, true);
        for (int i = 0, imax = arrStar.Length; i < imax; i++)
        {
            // Above five stars, every star uses the alternate sprite and star minus 5 of them are
            // shown: star 7 shows two, star 3 shows three normal stars, and star 10 shows all
            // five.
            arrStar[i].spriteName = cardStar > 5 ? "icon-zuanshi-d" : "icon-stars-d";
            arrStar[i].gameObject.SetActive(cardStar > 5 ? i < cardStar - 5 : i < cardStar);
        }

        NGUITools.SetActive(lblCost.gameObject, true);
        NGUITools.SetActive(spriteCost.gameObject, true);
        lblCost.text = provision.ToString();
    }

    //技能卡
    public virtual void UpdateSkillCard(int cardModelId, int quality, int provision)
    {
        NGUITools.SetActive(spriteIcon.gameObject, true);
        int type = GlobalData.PlayerVo.GetCardVoByModelId(cardModelId).FixedData.CardAtlasType;

        SpriteProxy.SetCardSpriteProxy(spriteIcon, type);
        spriteIcon.spriteName = cardModelId.ToString();
        spriteQuality.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(quality);

        NGUITools.SetActive(lblCost.gameObject, true);
        NGUITools.SetActive(spriteCost.gameObject, true);
        lblCost.text = provision.ToString();
        // Skill cards hide the whole star row.
        NGUITools.SetActive(transStars.gameObject, false);
    }

    public virtual void UpdateInfo(Civil.Data.Card.CardVO cardvo)
    {
        // Card types other than Skill and Troop fall through and leave the widget unchanged.
        switch (cardvo.GetCardType())
        {
            //技能卡
            case CardDataType.Skill:
                {
                    UpdateSkillCard(cardvo.CardModelId, cardvo.CardQuality, cardvo.FixedData.Provision);
                    break;
                }
            //指挥官卡
            case CardDataType.Troop:
                {
                    UpdateTroopCard(cardvo.CardModelId, cardvo.CardQuality, cardvo.CardStar, cardvo.FixedData.Provision);
                    break;
                }
        }
    }

    public void FullCard()
    {
        // Setting black and then rebuilding the colour from its own RGB keeps black but sets alpha
        // to 0.75, which dims the card; the cost label is not touched.
        spriteIcon.color = Color.black;
        spriteIcon.color = new Color(spriteIcon.color.r, spriteIcon.color.g, spriteIcon.color.b, 0.75f);
        spriteQuality.color = Color.black;
        spriteQuality.color = new Color(spriteQuality.color.r, spriteQuality.color.g, spriteQuality.color.b, 0.75f);
        for (int i = 0, imax = arrStar.Length; i < imax; i++)
        {
            arrStar[i].color = Color.black;
            arrStar[i].color = new Color(arrStar[i].color.r, arrStar[i].color.g, arrStar[i].color.b, 0.75f);
        }
        spriteCost.color = Color.black;
        spriteCost.color = new Color(spriteCost.color.r, spriteCost.color.g, spriteCost.color.b, 0.75f);
    }

    public void CanLineupCard()
    {
        // Restores white at full alpha on the same sprites that FullCard dimmed.
        spriteIcon.color = Color.white;
        spriteIcon.color = new Color(spriteIcon.color.r, spriteIcon.color.g, spriteIcon.color.b, 1f);
        spriteQuality.color = Color.white;
        spriteQuality.color = new Color(spriteQuality.color.r, spriteQuality.color.g, spriteQuality.color.b, 1f);
        for (int i = 0, imax = arrStar.Length; i < imax; i++)
        {
            arrStar[i].color = Color.white;
            arrStar[i].color = new Color(arrStar[i].color.r, arrStar[i].color.g, arrStar[i].color.b, 1f);
        }
        spriteCost.color = Color.white;
        spriteCost.color = new Color(spriteCost.color.r, spriteCost.color.g, spriteCost.color.b, 1f);
    }
}
