/*
 * Shows one item slot from an ItemVo. UpdateItem sets the icon, count, quality frame and atlas,
 * hides the background when the item type has no matching frame, and attaches a tooltip component
 * keyed by the item's model id.
 */
using Civil.CommonItem;
using UnityEngine;

public class ScoopItem : MonoBehaviour
{
    public ItemVo vo;
    private UISprite itemBg;
    private UISprite itemIcon;
    private UISprite IconFrameBg;
    private UILabel itemNum;
    
    void Awake()
    {
        InitUI();
    }

    void InitUI()
    {
        itemIcon = transform.Find("Sprite_Icon").GetComponent<UISprite>();
        itemNum = transform.Find("Label_Num").GetComponent<UILabel>();
        IconFrameBg = transform.Find("Sprite_IconBg").GetComponent<UISprite>();
        itemBg = transform.Find("Background").GetComponent<UISprite>();
    }

    public void UpdateItem(ItemVo data)
    {
        // A null item leaves both vo and the current display untouched.
        if (data == null)
            return;
        vo = data;
        itemIcon.spriteName = vo.icon.ToString();
        itemNum.text = vo.numb.ToString();
        // Quality and type are narrowed to byte for the Util frame lookups.
        IconFrameBg.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)vo.quality, (byte)vo.type);
        if (Util.Instance.IsArmFrameLackByType((byte)vo.type))// 是否缺失相应边框
            itemBg.gameObject.SetActive(false); 
        else
            itemBg.gameObject.SetActive(true);
        SpriteProxy.SetSpriteProxy(itemIcon, vo.atlasType);
        // 添加激活Tips
        ItemToolTipsItemManager cm = (ItemToolTipsItemManager)itemIcon.gameObject.AddComponent<ItemToolTipsItemManager>();
        cm.SetItemModuleId(vo.itemModelId);
    }
}
