/*
 * Shows one troop card (icon, quality frame, up to five star sprites and a locked state) and
 * raises award tooltip events when pressed. Create instantiates the shared prefab under a parent
 * and adds the requested subclass. Awake caches the child widgets, so the chained setters work
 * only after it has run. SetCardId and SetCruciataEnemy read a config row and feed the setters,
 * which store the name, description, quality and star values that are later packed into the press
 * event.
 */
using Assets.Scripts.utils;
using UnityEngine;

public class CommonTroopItem : MonoBehaviour {
    protected string Name;
    protected int Icon;
    protected string Info;
    protected int Level;
    protected int Star;

    protected UISprite spriteIcon;
    protected UISprite spriteQuality;
    protected UISprite[] starsSprites;
    protected UISprite spriteEmpty;
    protected UISprite spriteLock;
    protected bool isLock;

    protected GameObject starsObj;

    /// <summary>
    /// The object is activated before AddMissingComponent, so a newly added component runs Awake at
    /// once and the returned item can be configured straight away. An existing T on the prefab is
    /// returned as is.
    /// </summary>
    public static T Create<T>(GameObject parent) where T : CommonTroopItem {
        string path = ResPath.CommonPrefabPath + "CommonTroopItem";
        GameObject itemObj = ResourceLoader.Instantiate(path, parent);
        itemObj.SetActive(true);
        return NGUITools.AddMissingComponent<T>(itemObj);
    }

    protected virtual void Awake() {
        spriteIcon = transform.FindChild("Sprite_Icon").GetComponent<UISprite>();
        spriteQuality = transform.FindChild("Sprite_Quality").GetComponent<UISprite>();
        spriteEmpty = transform.FindChild("Sprite_Empty").GetComponent<UISprite>();
        spriteLock = transform.FindChild("Sprite_Lock").GetComponent<UISprite>();
        starsObj = transform.FindChild("Stars").gameObject;
        starsSprites = new UISprite[5];
        for (int i = 0; i < starsSprites.Length; i++) {
            starsSprites[i] = transform.Find("Stars/Sprite_Star" + (i + 1)).GetComponent<UISprite>();
        }

        // The press handler sits on the root object, so presses anywhere on it reach OnPressIcon.
        UIEventListener.Get(gameObject).onPress = OnPressIcon;
    }

    public CommonTroopItem SetCardId(int cardId) {
        CardData vo = (CardData) DATA.GetItemInFileById("card", cardId);
        SpriteProxy.SetCardSpriteProxy(spriteIcon, vo.altasType);
        spriteIcon.spriteName = cardId.ToString();
        Icon = cardId;
        SetDesc(vo.name, vo.info);
        SetQuality((byte)vo.quality_level);
        SetStar((byte)vo.star);
        SetLock(false);
        return this;
    }

    public CommonTroopItem SetCruciataEnemy(int cruciataEnemyId) {
        CruciataEnemyData vo = (CruciataEnemyData) DATA.GetItemInFileById("CruciataEnemy", cruciataEnemyId);
        // The icon and its atlas come from the card row named by iconId, while the name, text,
        // quality and stars come from the enemy row.
        CardData cardVo = (CardData) DATA.GetItemInFileById("card", vo.iconId);
        SpriteProxy.SetCardSpriteProxy(spriteIcon, cardVo.altasType);
        spriteIcon.spriteName = vo.iconId.ToString();
        Icon = vo.iconId;
        SetDesc(vo.name, vo.info);
        SetQuality((byte)vo.quality);
        SetStar((byte)vo.star);
        SetLock(false);
        return this;
    }

    public CommonTroopItem SetDesc(string name,string desc) {
        Name = name;
        Info = desc;
        return this;
    }

    public CommonTroopItem SetQuality(byte quality) {
        spriteQuality.spriteName = GameColorUtils.GetIconSpriteNameByQuality(quality);
        Level = quality;
        return this;
    }

    public CommonTroopItem SetStar(byte star) {
        Star = star;
        for (int i = 0; i < starsSprites.Length; i++) {
            // Stars above five switch every slot to the second sprite and wrap the visible count
            // to (Star - 1) % 5 + 1. So 3 shows three stars, 5 shows five, 7 shows two of the
            // other sprite and 10 shows five. A star value of 0 gives -1, which hides all of them.
            starsSprites[i].spriteName = Star > starsSprites.Length ? "icon-zuanshi-d" : "icon-stars-d";
            starsSprites[i].gameObject.SetActive((Star - 1)%starsSprites.Length >= i);
        }
        return this;
    }

    public CommonTroopItem SetLock(bool isLock) {
        this.isLock = isLock;
        // Locked hides the icon, quality and stars and shows the empty and lock sprites; unlocked
        // does the reverse. OnPressIcon also ignores presses while locked.
        starsObj.SetActive(!isLock);
        spriteIcon.gameObject.SetActive(!isLock);
        spriteQuality.gameObject.SetActive(!isLock);
        spriteEmpty.gameObject.SetActive(isLock);
        spriteLock.gameObject.SetActive(isLock);
        return this;
    }

    protected virtual void OnPressIcon(GameObject go, bool state) {
        if (isLock) {
            return;
        }
        // The sound plays on both press and release. A press sends a card-type AwardVo with the
        // touch position, carrying the star count in the combat field and leaving unused fields
        // empty. A release sends only the up event.
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        if (state) {
            string icon = Icon.ToString();
            OutputType outputType = OutputType.card;
            string name = Name;
            string productionOrigin = string.Empty;
            string desc = Info;
            string combat = Star.ToString(); ;
            string dps = string.Empty;
            string mgtDmgRate = string.Empty;
            string mgcDmgRate = string.Empty;
            byte quality = (byte)Level;
            string atlasType = string.Empty;
            AwardVo awardVo = new AwardVo(icon, outputType, name, productionOrigin, desc, combat, dps, mgtDmgRate, mgcDmgRate, quality, atlasType);
            awardVo.ScreenPos = UICamera.currentTouch.pos;
            Messenger.Broadcast(AwardEvent.AWARD_CLICK_DOWN_EVENT.ToString(), awardVo);
        } else {
            Messenger.Broadcast(AwardEvent.AWARD_CLICK_UP_EVENT.ToString());
        }
    }
}
