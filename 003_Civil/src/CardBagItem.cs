/*
 * Shows one reward slot in a card-bag opening sequence. The owning code calls Initialize once.
 * UpdataInfo then loads a reward record and shows it either as an item (type 0) or as a card (type
 * 1), and PlayInfo flies, spins and scales the slot in. When the position tween finishes, the slot
 * plays a quality effect and sound, and card rewards broadcast a conversion event. Pressing the
 * slot broadcasts the reward for a tooltip, built from whichever of itemVo or cardVo UpdataInfo
 * last set.
 */
using UnityEngine;
using Civil.Const;
using Civil.CommonItem;
using Civil.Data.Card;
using Config;

public class CardBagItem : WindowControl
{
    /// <summary>
    /// Glow sprite names that SetItemQualityEffect picks by quality: blue for 3, purple for 4,
    /// orange for 5.
    /// </summary>
    readonly string orangeEffect = "Effect_UIKcwpchen_0";
    readonly string blueEffect = "Effect_UIKcwplan_0";
    readonly string purpleEffect = "Effect_UIKcwpzi_0";

    /// <summary>
    /// Quality set by UpdataInfo and read later by SetItemQualityEffect. For a converted card it is
    /// the card item's quality, not the card's.
    /// </summary>
    private int itemQuality;
    /// <summary>
    /// Public value passed unchanged in the ConvertCard broadcast at the end of the fly-in; this
    /// class never writes it.
    /// </summary>
    public int convertNum = 0;

    private Transform transStars;
    private Transform awardItemTransform;
    private GameObject CommonItem;
    private UISprite awardItemFrame0;
    private UISprite awardItemIcon;
    private UISprite awardItemEffect;
    private UISprite[] arrStar = null;
    private UILabel awardItemInfo;
    private UILabel awardItemCount;
    private ItemVo itemVo;
    private CardVO cardVo;
    /// <summary>
    /// Last record passed to UpdataInfo. PlayInfo's finish callback reads its type and cardModelId,
    /// so UpdataInfo must run before the tween ends.
    /// </summary>
    private listAddItemCard data;

    private TweenAlpha awardItemInfoTweenAlpha;
    private TweenPosition awardItemTweenPosition;
    private TweenRotation awardTtemTweenRotation;
    private TweenScale awardItemTweenScale;
    
    public override void Initialize()
    {
        awardItemTransform = transform;

        // The shared item widget supplies the frame and icon. Its collider and scale tween are
        // removed so it neither takes touches nor scales on its own; presses reach the listener on
        // this object and scaling follows this object's tween.
        CommonItem = CivilCommonItem.AddCommonItem(awardItemTransform.gameObject, new Vector2(0, 0));
        Destroy(CommonItem.GetComponent<BoxCollider>());
        Destroy(CommonItem.GetComponent<TweenScale>());
        awardItemFrame0 = CommonItem.transform.Find("Sprite_Quality").GetComponent<UISprite>();
        awardItemIcon = CommonItem.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        awardItemEffect = awardItemTransform.Find("Sprite_Effect").GetComponent<UISprite>();
        awardItemInfo = awardItemTransform.Find("Label_Info").GetComponent<UILabel>();
        awardItemCount = awardItemTransform.Find("Label_Count").GetComponent<UILabel>(); 
        awardItemInfoTweenAlpha = awardItemTransform.Find("Label_Info").GetComponent<TweenAlpha>();
        awardItemTweenPosition = awardItemTransform.GetComponent<TweenPosition>();
        awardTtemTweenRotation = awardItemTransform.GetComponent<TweenRotation>();
        awardItemTweenScale = awardItemTransform.GetComponent<TweenScale>();
        UIEventListener.Get(awardItemTransform.gameObject).onPress = OnPressAwardItem;
        
        // Expects exactly five children named Sprite0 to Sprite4 under Stars.
        transStars = awardItemTransform.Find("Stars");
        arrStar = new UISprite[5];
        for (int i = 0, imax = arrStar.Length; i < imax; ++i)
        {
            arrStar[i] = transStars.Find("Sprite" + i).GetComponent<UISprite>();
        }
    }

    /// <summary>
    /// On press down it builds an AwardVo from itemVo when set, otherwise from cardVo's id, quality
    /// and star. On release it sends UnPress, so a listener can show and hide a detail view. It
    /// needs UpdataInfo to have set one of the two.
    /// </summary>
    private void OnPressAwardItem(GameObject go, bool state)
    {
        if (state)
        {
			AwardVo awardVo = itemVo != null ? Util.Instance.PackageItemAward(itemVo.itemModelId) :
				Util.Instance.PackageCardAward(cardVo.FixedData.CardId, cardVo.CardQuality, cardVo.CardStar.ToString());
            Messenger.Broadcast<AwardVo>(AwardEvent.Press.ToString(), awardVo);
        }
        else
        {
            Messenger.Broadcast(AwardEvent.UnPress.ToString());
        }
    }


    /// <summary>
    /// Casts obj to listAddItemCard and shows either the item or the card path, clearing the other
    /// reference so the press handler and the effect pick the right one. It returns the record's
    /// type. For a type other than 0 or 1, only the stars and rune icon are updated.
    /// </summary>
    public byte UpdataInfo(object obj)
    {
        data = (listAddItemCard)obj;
        UpdateStars(data.cardStar);
        UISprite sFuwen = awardItemIcon.transform.Find("Sprite_FuwenIcon").GetComponent<UISprite>();
        sFuwen.gameObject.SetActive(false);

        // Item reward: the icon comes from either the rune-stone helper or the item's own atlas.
        // The count shows data.number and the glow stays hidden until the fly-in ends.
        if (data.type == 0)
        {
            cardVo = null;
            itemVo = GlobalData.ItemDataMng.GetItemData(data.cardModelId);

            ItemData itemData = (ItemData)DATA.GetItemInFileById("item", data.cardModelId);
            // Rune items draw through the matrix-stone helper, which also fills the rune overlay
            // sprite hidden above.
            if (itemData.type == (int)ItemType.Fuwen)
            {
                CivilCommonItem.SetMatrixStoneIcon(data.cardModelId, awardItemIcon, sFuwen);
            }
            else
            {
                SpriteProxy.SetSpriteProxy(awardItemIcon, itemVo.atlasType);
                awardItemIcon.spriteName = itemVo.icon.ToString();
            }

            awardItemFrame0.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)itemVo.quality, itemVo.type);
            awardItemInfo.text = "[" + Assets.Scripts.utils.GameColorUtils.GetColorByQuality((byte)itemVo.quality) + "]" + itemVo.name + "[-]";
            awardItemCount.text = Util.Instance.GetStringColor(data.number.ToString(), ColorType.White);
            awardItemEffect.gameObject.SetActive(false);
            itemQuality = itemVo.quality;
        }
        else if (data.type == 1)
        {
            // Clearing itemVo makes SetItemQualityEffect return early, so card rewards get no
            // quality glow.
            itemVo = null;
            cardVo = GlobalData.PlayerVo.GetCardVoByModelId(data.cardModelId);

            // Looks up an owned card by model id first. If none is found, it treats cardModelId as
            // a guid into the mail card list.
            if (cardVo == null)
            {
                cardVo = GlobalData.PlayerVo.GetMailCardVoByGuid(data.cardModelId);
            }

            ItemVo item = GlobalData.ItemDataMng.GetItemData(cardVo.FixedData.CardItemId);
            awardItemFrame0.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(data.cardQuality);
            int atlasType = cardVo.FixedData.CardAtlasType;
            SpriteProxy.SetCardSpriteProxy(awardItemIcon, atlasType);
            awardItemIcon.spriteName = cardVo.FixedData.CardId.ToString();
            awardItemInfo.text = "[" + Assets.Scripts.utils.GameColorUtils.GetColorByQuality((byte)item.quality) + "]" + cardVo.FixedData.Name + "[-]";
            int num = data.number;
            itemQuality = data.cardQuality;
            
            // A card marked _new == 1 is shown as its converted card item instead. The icon and
            // frame switch to the item, the count becomes convertNum, and the stars are hidden
            // even if UpdateStars showed them.
            if (data._new == 1)
            {
                num = data.convertNum;
                SpriteProxy.SetSpriteProxy(awardItemIcon, item.atlasType);
                awardItemIcon.spriteName = cardVo.FixedData.CardItemId.ToString();
                transStars.gameObject.SetActive(false);
                awardItemFrame0.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)item.quality, 11);
                itemQuality = item.quality;
            }
            
            awardItemCount.text = Util.Instance.GetStringColor(num.ToString(), ColorType.White);
        }

        return data.type;
    }

    /// <summary>
    /// Resets all three transform tweens and restarts them from targetVector3 after delay seconds.
    /// The label fades in half a second after the others start. With isTen the end position is not
    /// overwritten, so whatever 'to' the tween already holds is used.
    /// </summary>
    public void PlayInfo(Vector3 targetVector3,float delay = 0, bool convert = false, bool isTen = false){
        // The callback fires when the position tween finishes. Card types 1 and 2 play a sound
        // chosen by background image 1002 and send the conversion event; both read cardVo, which
        // UpdataInfo sets only for type 1.
        awardItemTweenPosition.SetOnFinished(delegate
        {
            SetItemQualityEffect();
            //播放音乐 召唤界面 app.exchange Card
            if (data.type == 1 || data.type == 2)
            {
                AudioManager.Play(cardVo.FixedData.BackGroundImage == 1002 ? AudioEnum.Aduio_Open_YuanGu : AudioEnum.Audio_Noraml_Pumping_Card);
                Messenger.Broadcast(CardSystemEvent.ConvertCard.ToString(), data.cardModelId, convert, convertNum);
            }
        });
        awardItemTweenPosition.ResetToBeginning();
        awardTtemTweenRotation.ResetToBeginning();
        awardItemTweenScale.ResetToBeginning();
        awardItemTweenPosition.delay = delay;
        awardItemTweenPosition.from = targetVector3;
        if (!isTen)
        {
            awardItemTweenPosition.to = new Vector3(0, -67, 0);
        }
        awardTtemTweenRotation.delay = delay;
        awardTtemTweenRotation.from = new Vector3(0, 0, 720);
        awardTtemTweenRotation.to = Vector3.one;
        // Zeroes the label alpha before the fade so it does not show at full opacity during the
        // 0.5 s lead-in.
        awardItemInfo.color = new Color(awardItemInfo.color.r, awardItemInfo.color.g, awardItemInfo.color.b, 0);
        awardItemInfoTweenAlpha.delay = delay + 0.5f;
        awardItemInfoTweenAlpha.from = 0;
        awardItemInfoTweenAlpha.to = 1;
        awardItemTweenScale.delay = delay;
        awardItemTweenScale.from = Vector3.zero;
        awardItemTweenScale.to = Vector3.one;
        awardItemTweenScale.PlayForward();
        awardItemInfoTweenAlpha.PlayForward();
        awardItemTweenPosition.PlayForward();
        awardTtemTweenRotation.PlayForward();

        // A slot whose object name contains "9" also sends the soul-particle event and clears the
        // mail card list once its fly-in ends. This is added after SetOnFinished, so it runs after
        // the first callback.
        if (awardItemTransform.name.Contains("9"))
        {
            awardItemTweenPosition.AddOnFinished(delegate
            {
                Messenger.Broadcast(CardSystemEvent.CardBagShowSoulParticle.ToString());
                GlobalData.PlayerVo.ClearMailCardVoList();
            });
        }
    }


    /// <summary>
    /// 播放品质特效
    /// </summary>
    private void SetItemQualityEffect()
    {
        // Only item rewards reach the switch; card rewards leave the effect as it was.
        if (itemVo == null)
        {
            return;
        }

        // Qualities 1–2 hide the glow, and 3 shows blue with the low-goods sound. 4 and 5 show
        // purple or orange with the card-to-hole sound. Any other value changes nothing.
        switch (itemQuality)
        {
            case 1:
            case 2:
                AudioManager.Play(AudioEnum.Audio_Low_Goods);
                awardItemEffect.gameObject.SetActive(false);
                break;
            case 3:
                AudioManager.Play(AudioEnum.Audio_Low_Goods);
                awardItemEffect.spriteName = blueEffect;
                awardItemEffect.gameObject.SetActive(true);
                break;
            case 4:
                AudioManager.Play(AudioEnum.Audio_Set_Card_To_Hole);
                awardItemEffect.spriteName = purpleEffect;
                awardItemEffect.gameObject.SetActive(true);
                break;
            case 5:
                AudioManager.Play(AudioEnum.Audio_Set_Card_To_Hole);
                awardItemEffect.spriteName = orangeEffect;
                awardItemEffect.gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Puts the slot at (0,120,0) with zero scale, so it stays invisible until PlayInfo scales it
    /// up.
    /// </summary>
    public void Reset()
    {
        awardItemTransform.localPosition = new Vector3(0,120,0);
        awardItemTransform.localScale = Vector3.zero;
    }


    /// <summary>
    /// Values up to 5 show that many gold stars. Above 5, diamond sprites show the excess. Zero or
    /// less hides the Stars container.
    /// </summary>
    public void UpdateStars(int starNum)
    {
        transStars.gameObject.SetActive(starNum > 0);
        if (starNum > 0)
        {
            for (int j = 0, jmax = arrStar.Length; j < jmax; ++j)
            {
                // Example: starNum 7 gives diamond sprites with j < 2, so two are visible. starNum
                // 3 gives star sprites with three visible. Values above 10 show all five diamonds.
                arrStar[j].spriteName = starNum > 5 ? "icon-zuanshi-d" : "icon-stars-d";
                arrStar[j].gameObject.SetActive(starNum > 5 ? j < starNum - 5 : j < starNum);
            }
        }
    }
}
