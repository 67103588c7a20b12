/*
 * Shows one sweep reward in a shared item cell: Awake adds the cell, finds its quality frame,
 * icon, rune icon, background and count label, and attaches a tooltip manager. Every Show method
 * plays the tips sound, sets the icon and count, and gives the tooltip an id. ShowItem uses item
 * data for the icon, atlas and frame, while each other Show method uses one fixed id both as the
 * sprite name and as the tooltip id.
 */
using UnityEngine;
using Civil;

public class CitySweepAwardControl : MonoBehaviour
{

    private UISprite spriteQuality;
    private UISprite spriteIcon;
    private UISprite spriteFuwenIcon;
    private UISprite spriteBg;
    private UILabel lblNum;
    private GameObject commonItem;

    private ItemToolTipsItemManager itemToolTipsItemManager;

    void Awake()
    {
        // The cell is added at the origin of this object, and all child lookups below go through
        // it, so the prefab must hold these paths.
        commonItem = Civil.CommonItem.CivilCommonItem.AddCommonItem(transform.gameObject, new Vector2(0, 0));
        spriteQuality = commonItem.transform.FindChild("Sprite_Quality").GetComponent<UISprite>();
        spriteIcon = commonItem.transform.FindChild("Sprite_Icon").GetComponent<UISprite>();
        spriteFuwenIcon = commonItem.transform.FindChild("Sprite_Icon/Sprite_FuwenIcon").GetComponent<UISprite>();
        lblNum = commonItem.transform.FindChild("Label_Num").GetComponent<UILabel>();
        spriteBg = commonItem.transform.FindChild("Sprite_IconBg").GetComponent<UISprite>();
        // The count label is turned on here because every Show method writes a number to it.
        lblNum.gameObject.SetActive(true);
        itemToolTipsItemManager = commonItem.gameObject.AddComponent<ItemToolTipsItemManager>();
    }

    public void ShowItem(int id, int num, int quality)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        ItemVo itemData = GlobalData.ItemDataMng.GetItemData(id);
        spriteIcon.spriteName = itemData.icon.ToString();
        SpriteProxy.SetSpriteProxy(spriteIcon, itemData.atlasType);
        // Type 7 passes the given quality to the tooltip; type 13 also sets the rune icon; the
        // rest use module 0 and quality 1.
        if (itemData.type == 7) {
            itemToolTipsItemManager.SetItemModuleId(id, 7, (byte)quality);
        }
        else if (itemData.type == 13)
        {
            Civil.CommonItem.CivilCommonItem.SetMatrixStoneIcon(id, spriteIcon, spriteFuwenIcon);
            itemToolTipsItemManager.SetItemModuleId(id, 0, 1);
        }
        else
        {
            itemToolTipsItemManager.SetItemModuleId(id, 0, 1);
        }
        lblNum.text = num.ToString();
        // The frame comes from the item's own quality and type, not from the quality argument.
        spriteQuality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)itemData.quality, itemData.type);
    }

    public void ShowCardSoul(int num)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        // The fixed-id methods use the Item atlas and leave the quality frame as it was.
        spriteIcon.spriteName = "900104";
        SpriteProxy.SetSpriteProxy(spriteIcon, (int)AtlasType.Item);
        lblNum.text = num.ToString();
        itemToolTipsItemManager.SetItemModuleId(900104, 0, 1);
    }

    public void ShowExp(int num)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        spriteIcon.spriteName = "900106";
        SpriteProxy.SetSpriteProxy(spriteIcon, (int)AtlasType.Item);
        lblNum.text = num.ToString();
        itemToolTipsItemManager.SetItemModuleId(900106, 0, 1);
    }

    public void ShowGold(int num)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        spriteIcon.spriteName = "900102";
        SpriteProxy.SetSpriteProxy(spriteIcon, (int)AtlasType.Item);
        lblNum.text = num.ToString();
        itemToolTipsItemManager.SetItemModuleId(900102, 0, 1);
    }

    public void ShowDiamond(int num)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        //900101
        spriteIcon.spriteName = "900101";
        SpriteProxy.SetSpriteProxy(spriteIcon, (int)AtlasType.Item);
        lblNum.text = num.ToString();
        itemToolTipsItemManager.SetItemModuleId(900101, 0, 1);
    }

    public void ShowStrategosExp(int exp)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        spriteIcon.spriteName = "900108";
        SpriteProxy.SetSpriteProxy(spriteIcon, (int)AtlasType.Item);
        lblNum.text = exp.ToString();
        itemToolTipsItemManager.SetItemModuleId(900108, 0, 1);
    }

    public void ShowGangCoin(int gangCoin) {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        spriteIcon.spriteName = "900107";
        SpriteProxy.SetSpriteProxy(spriteIcon, (int)AtlasType.Item);
        lblNum.text = gangCoin.ToString();
        itemToolTipsItemManager.SetItemModuleId(900107, 0, 1);
    }

    public void ShowDebris(int num)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        //900103
        spriteIcon.spriteName = "900103";
        SpriteProxy.SetSpriteProxy(spriteIcon, (int)AtlasType.Item);
        lblNum.text = num.ToString();
        itemToolTipsItemManager.SetItemModuleId(900103, 0, 1);
    }

    public void ShowRation(int num)
    {
        AudioManager.Play(AudioEnum.Audio_Tips_Window);
        //900105
        spriteIcon.spriteName = "900105";
        SpriteProxy.SetSpriteProxy(spriteIcon, (int)AtlasType.Item);
        lblNum.text = num.ToString();
        itemToolTipsItemManager.SetItemModuleId(900105, 0, 1);
    }
}
