using UnityEngine;

/// <summary>
/// One slot of the bag's grid: the item's icon, quality frame and count (an empty slot shows none).
/// A click selects the slot in the bag.
/// </summary>
public class BagItem : BaseCustomItem
{
    public BagPanel ParControl;

    protected override void Awake()
    {
        UIEventListener.Get(gameObject).onClick = go => ParControl.OnItemBtnClick(this);
    }

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);
        ItemVo item = obj as ItemVo;
        UISprite icon = transform.Find("Sprite_Icon").GetComponent<UISprite>();
        UISprite quality = transform.Find("Sprite_Quality").GetComponent<UISprite>();
        UILabel num = transform.Find("Label_Num").GetComponent<UILabel>();
        icon.gameObject.SetActive(item != null);
        quality.gameObject.SetActive(item != null);
        num.gameObject.SetActive(item != null);
        if (item == null)
            return;
        icon.spriteName = item.icon.ToString();
        quality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)item.quality, item.type);
        num.text = item.numb.ToString();
    }
}
