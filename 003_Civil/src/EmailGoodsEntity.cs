/*
 * Builds one reward slot for a mail. Once Properties is set, UpdateUI creates a common item widget
 * under this object. It then finds the icon, count and quality sprites inside it and fills them
 * from the item config entry for Properties.ModelId. Pressing the widget broadcasts an open-tip
 * event carrying the item's award data, and releasing it broadcasts a close-tip event.
 */
using Civil.Data.Email;
using UnityEngine;
using Config;
using Civil.CommonItem;

/*
 * 类名：EmailGoodsEntity
 * 功能描述：邮件领取物品实体，添加到Grid下面
 * */
public class EmailGoodsEntity : MonoBehaviour
{
	/// <summary>
    /// 邮件中的物品的数据
    /// </summary>
    public EmailGoodsData Properties;

    GameObject CommonItem;
    UISprite spriteIcon;
    UILabel labelCount;
    UISprite spriteQuality;

    /// <summary>
    /// 更新
    /// </summary>
    public void UpdateUI()
    {
        // The config entry supplies the atlas, quality, type and icon used below.
        ItemVo itemVo = GlobalData.ItemDataMng.GetItemData(Properties.ModelId);

        // Each call adds a fresh common item at the local origin. EmailContentControl.Show calls
        // this once per clone.
        CommonItem = CivilCommonItem.AddCommonItem(this.transform.gameObject, new Vector2(0, 0));
        spriteIcon = CommonItem.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        labelCount = CommonItem.transform.Find("Label_Num").GetComponent<UILabel>();
        spriteQuality = CommonItem.transform.Find("Sprite_Quality").GetComponent<UISprite>();

        SpriteProxy.SetSpriteProxy(spriteIcon, itemVo.atlasType);
        spriteQuality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)itemVo.quality,
                                                                                    itemVo.type);
		
        UISprite spriteFuwenIcon = CommonItem.transform.Find("Sprite_Icon/Sprite_FuwenIcon").GetComponent<UISprite>();
        UIEventListener.Get(this.CommonItem.gameObject).onPress = this.OnPressObj;
        // The rune overlay is hidden by default. The matrix stone branch below may set it through
        // SetMatrixStoneIcon.
        spriteFuwenIcon.gameObject.SetActive(false);
        labelCount.gameObject.SetActive(true);
         
        // Icon choice has three cases. Matrix stones get a dedicated setter keyed by model id.
        // Types for which IsArmFrameLackByType is true use the model id itself as the sprite name.
        // Every other item uses its configured icon.
        if (itemVo.type == (byte)eTreeStoneLevelType.tree_matrix_stone)
        {
            int index = Properties.ModelId;
            CivilCommonItem.SetMatrixStoneIcon(index, spriteIcon, spriteFuwenIcon);
        }        
        // 坐骑图标
        else if (Util.Instance.IsArmFrameLackByType(itemVo.type))
        {
            spriteIcon.spriteName = Properties.ModelId.ToString();
        }
        else
        {
            spriteIcon.spriteName = itemVo.icon.ToString();
        }
        labelCount.text = Properties.Count.ToString();
    }

    /// <summary>
    /// 物品的图标进度条事件监听
    /// </summary>
    /// <param name="go"></param>
    /// <param name="state">true:按下;false:放开</param>
    void OnPressObj(GameObject go, bool state)
    {
        // A press before Properties has been assigned does nothing.
        if (Properties == null)
            return;

        // 按下
        if (state)
        {
            AudioManager.Play(AudioEnum.Audio_Tips_Window);
            AwardVo awardVo = Util.Instance.PackageItemAward(Properties.ModelId);
            Messenger.Broadcast<AwardVo>(AwardEvent.OPEN_TIP.ToString(), awardVo);
        }
        else
        {
            Messenger.Broadcast(AwardEvent.CLOSE_TIP.ToString());
        }

    }
}
