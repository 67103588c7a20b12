/*
 * Drives the inner card view of a qualifying tile. Awake caches its parts, clears the count, hides
 * the sign, lock and stars, and sets a quality-1 frame. It gives blackColor 0.75 alpha and
 * disables the BoxCollider. SetData fills the cost, atlas and icon and renames the object to the
 * card's model id. It shows the sign only when BackGroundImage equals 1002 and tints the card
 * black or white depending on whether it can be obtained.
 */
using Civil.Data.Card;
using UnityEngine;

public class QualifyingCardPrefab : ScriptBehaviour
{
    #region fields
    private UILabel lblCost;
    private UILabel lblNum;

    private UISprite spriteCost;
    private UISprite spriteIcon;
    private UISprite spriteQuality;
    private UISprite spriteSign;
    private GameObject spriteLock;

    private GameObject stars;

    #endregion

    private Color blackColor = Color.black;
    private Color whiteColor = Color.white;
    public CardVO Cardvo { get; private set; }
    protected override void Awake()
    {
        base.Awake();
        spriteQuality = Find("Sprite_Quality") as UISprite;
        spriteIcon = Find("Sprite_Icon") as UISprite;
        spriteLock = Find("Sprite_Lock") as GameObject;

        spriteCost = Find("Sprite_Cost") as UISprite;
        lblCost = Find("Label_Cost") as UILabel;
        lblNum = Find("Label_Num") as UILabel;
        spriteSign = Find("Sprite_sign") as UISprite;
        stars = Find("Stars") as GameObject;
        lblNum.text = string.Empty;
        NGUITools.SetActive(spriteSign.gameObject, false);
        NGUITools.SetActive(spriteLock.gameObject,false); 
        NGUITools.SetActive(stars.gameObject, false);
        spriteQuality.spriteName = Assets.Scripts.utils.GameColorUtils.GetV5FightIconSpriteNameByQuality(1);
        // Color is a struct, so this changes only the field. With 0.75 alpha, locked cards stay
        // partly visible.
        blackColor.a = 0.75f;
        whiteColor.a = 1f;

        var boxCollider = GetComponent<BoxCollider>();
        // With the collider off, this card view does not take NGUI clicks.
        boxCollider.enabled = false;
    }

    public void SetData(CardVO cardVO,bool CanGet)
    {
        // On an inactive object nothing is stored, so Cardvo keeps its previous value.
        if (cardVO == null || !gameObject.activeInHierarchy)
        {
            return;
        }
        Cardvo = cardVO;
        gameObject.name = Cardvo.CardModelId.ToString();
        lblCost.text = Cardvo.FixedData.Provision.ToString();
        SpriteProxy.SetCardSpriteProxy(spriteIcon, Cardvo.FixedData.CardAtlasType);
        spriteIcon.spriteName = Cardvo.FixedData.CardId.ToString();
        if (Cardvo.FixedData.BackGroundImage == 1002)
        {
            NGUITools.SetActive(spriteSign.gameObject, true);
        }
        else
        {
            NGUITools.SetActive(spriteSign.gameObject, false);
        }
        if (!CanGet)
            UpdateCardColor(blackColor);
        else
            UpdateCardColor(whiteColor);
    }

    /// <summary>
    /// The cost label is not tinted; only the four sprites are.
    /// </summary>
    private void UpdateCardColor(Color color)
    {
        spriteIcon.color = color;
        spriteQuality.color = color;
        spriteCost.color = color;
        spriteSign.color = color;
    }
}
