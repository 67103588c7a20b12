/*
 * Renders one reward in a city-war award list on a shared common item widget. Initialize creates
 * the widget, caches its frame, icons, count label and five star sprites, and attaches a tooltip
 * manager. SetAwardData branches on the reward type. Card rewards get card-atlas icons, quality
 * frames and stars. Other rewards get item data, an item frame and tooltip data.
 */
using UnityEngine;
using Config;
using Civil.Const;
using Civil.Data.Card;
using Civil.CommonItem;


public class CityWarAwardItem : WindowControl
{
    private UISprite itemFrame;
    private UISprite itemIcon;
    private UISprite fuwenIcon;
    private UILabel lblItemNum;
    private UISprite[] spriteStars;

    private GameObject commonItem;
    private GameObject starObj;

    ItemToolTipsItemManager tips;

    public override void Initialize()
    {
        commonItem = CivilCommonItem.AddCommonItem(transform.gameObject, new Vector2(0f, -9f));
        itemFrame = commonItem.transform.Find("Sprite_Quality").GetComponent<UISprite>();
        itemIcon = commonItem.transform.Find("Sprite_Icon").GetComponent<UISprite>();
        fuwenIcon = commonItem.transform.Find("Sprite_Icon/Sprite_FuwenIcon").GetComponent<UISprite>();
        lblItemNum = commonItem.transform.Find("Label_Num").GetComponent<UILabel>();
        starObj = commonItem.transform.Find("Stars").gameObject;
        tips = NGUITools.AddMissingComponent<ItemToolTipsItemManager>(commonItem.gameObject);

        spriteStars = new UISprite[5];
        for (int i = 0, imax = spriteStars.Length; i < imax; i++)
        {
            // Star children are named Star0 through Star4, zero-based.
            spriteStars[i] = commonItem.transform.Find("Stars/Star" + i).GetComponent<UISprite>();
        }
    }

    public void SetAwardData(RewardList data)
    {
        lblItemNum.gameObject.SetActive(true);
        lblItemNum.text = data.count.ToString();

        //如果是卡牌
        if (data.type == (int)CityWarAwardType.Card)
        {
            // SetAwardData changes the reward object it is given: type becomes 1 here and 0 in the
            // other branch, and that value is what the tooltip receives.
            data.type = 1;
            starObj.gameObject.SetActive(true);
            CardData cardData = (CardData)DATA.GetItemInFileById(ConfigName.Card, data.id);
            SpriteProxy.SetCardSpriteProxy(itemIcon, cardData.altasType);
            itemFrame.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6((byte)cardData.quality_level);
            CivilCommonItem.SetCardStarts(spriteStars, cardData.star);
        }
        else 
        {
            data.type = 0;
            starObj.gameObject.SetActive(false);
            ItemVo itemVo = GlobalData.ItemDataMng.GetItemData(data.id);
            itemFrame.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)itemVo.quality, itemVo.type);

            // For matrix stones the stone icon is set first; the generic atlas and icon name set
            // below still apply to itemIcon afterwards.
            if (itemVo.type == (int)ITEM_TYPE.MATRIX_STORE)
            {
                //设置魔匣石头图片
                CivilCommonItem.SetMatrixStoneIcon(data.id, itemIcon, fuwenIcon);
            }

            SpriteProxy.SetSpriteProxy(itemIcon, itemVo.atlasType);
            itemIcon.spriteName = itemVo.icon.ToString();
            // Only item rewards set tooltip data; card rewards leave the tooltip as it was last
            // set.
            tips.SetItemModuleId(itemVo.itemModelId, data.type, (byte)itemVo.quality);
        }
    }
}
