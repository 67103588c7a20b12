/*
 * Static helpers that build and fill the shared CommonItem prefab for item and card rewards.
 * CreateCommonItem instantiates the prefab, looks the id up in the item table and then the card
 * table, and sets the icon, atlas, quality frames and a tooltip component. Stone items of type 13
 * go to SetMatrixStoneIcon for an overlay. AddCommonItem keeps one such child under a parent, and
 * SetCardStarts shows a row of star sprites from a star count.
 */
using UnityEngine;
using Cold.Data;
using System.Collections.Generic;

namespace Civil.CommonItem
{
    [CustomLuaClass]
    public class CivilCommonItem
    {
        public static GameObject CreateCommonItem(int itemId, int itemNum, int itemType)
        {

            string prefabPath = ResPath.CommonPrefabPath + "CommonItem";
            GameObject commonItem = ResourceLoader.Instantiate(prefabPath);
            byte iconQuality = (byte)QualityType.BLUE;
            int moduleType = (int)ModuleType.ITEM;
            UISprite icon = commonItem.transform.Find("Sprite_Icon").GetComponent<UISprite>();
            UISprite iconbg = commonItem.transform.Find("Sprite_IconBg").GetComponent<UISprite>();
            UISprite border = commonItem.transform.Find("Sprite_Quality").GetComponent<UISprite>();
            UILabel num = commonItem.transform.Find("Label_Num").GetComponent<UILabel>();
            UISprite sprite = commonItem.transform.Find("Sprite_Icon/Sprite_FuwenIcon").GetComponent<UISprite>();
            num.text = itemNum.ToString();
            // Counts of 0 or 1 hide the label, so 3 shows "3" and a single item shows no number.
            num.gameObject.SetActive(itemNum>1);
            var cardDatas = DATA.GetItemsByFilename("card") as Dictionary<int, object>;
            var itemDatas = DATA.GetItemsByFilename("item") as Dictionary<int, object>;
            // The item table is checked first, so an id present in both tables is drawn as an item
            // and the card table is only consulted when the item table has no entry.
            if (itemDatas.ContainsKey(itemId))
            {
                ItemData itemData = itemDatas[itemId] as ItemData;
                iconQuality = (byte)itemData.quality;
                icon.spriteName = itemData.icon.ToString();
                SpriteProxy.SetSpriteProxy(icon, itemData.altasType);
                // SetMatrixStoneIcon replaces the icon sprite set just above and turns on the
                // overlay sprite.
                if (itemData.type == 13)
                {
                    sprite.gameObject.SetActive(true);
                    SetMatrixStoneIcon(itemId, icon, sprite);
                }
            }
            else if (cardDatas.ContainsKey(itemId))
            {
                CardData cardData = cardDatas[itemId] as CardData;
                icon.spriteName = cardData.id.ToString();
                SpriteProxy.SetCardSpriteProxy(icon, cardData.altasType);
                // Cards always get the gold frame and are registered with the tooltip as the card
                // module instead of the item module.
                iconQuality = (byte)QualityType.GOLD;
                moduleType = (int)ModuleType.CARD;
            }
            else
            {
                // Neither table knows the id, so the prefab comes back with its default sprites
                // and without frame sprites or a tooltip component.
                return commonItem;
            }

            iconbg.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType(iconQuality, itemType);
            border.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6(iconQuality);
            ItemToolTipsItemManager itemToolTipsItemManager = NGUITools.AddMissingComponent<ItemToolTipsItemManager>(commonItem);
            itemToolTipsItemManager.SetItemModuleId(itemId, moduleType, iconQuality);

            return commonItem;
        }

        /// <summary>
        /// Keeps at most one child named CommonItem per parent. An existing direct child is
        /// reactivated and moved; otherwise the prefab is instantiated under the parent and renamed
        /// so the next call finds it.
        /// </summary>
        public static GameObject AddCommonItem(GameObject parent, Vector3 pos)
        {
            GameObject commonItem;
            string prefabPath = ResPath.CommonPrefabPath + "CommonItem";
            if (parent.transform.FindChild("CommonItem"))
            {
                commonItem = parent.transform.FindChild("CommonItem").gameObject;
            }
            else
            {
                commonItem = ResourceLoader.Instantiate(prefabPath, parent);
                commonItem.name = "CommonItem";
            }
            commonItem.SetActive(true);
            commonItem.gameObject.transform.localPosition = pos;
            return commonItem;
        }

        /// <summary>
        /// The main icon becomes a stone background chosen from item quality and rune type.
        /// BgSprite also returns the background kind through bgType, which is combined with the
        /// first part of the stone attributes to pick the overlay sprite. Both sprites use the
        /// item's atlas.
        /// </summary>
        public static void SetMatrixStoneIcon(int itemId, UISprite spriteIcon, UISprite spriteMatrixStoneIcon)
        {
            ItemVo itemData = GlobalData.ItemDataMng.GetItemData(itemId);
            byte iconQuality = (byte)itemData.quality;
            string name = itemData.name;
            name = Util.Instance.GetColorByQuality(name, iconQuality);
            Law_stone_attrData stoneData = GlobalData.StoneDataMng.GetData(itemId);
            string bgType = string.Empty;
            SpriteProxy.SetSpriteProxy(spriteIcon, itemData.atlasType);
            spriteIcon.spriteName = StoneMatrixBagItem.BgSprite(iconQuality, stoneData.runeType, out bgType);
            // The text before the first '_' is the attribute type, so "a_b" gives "a"; a string
            // with no '_' is used whole.
            string[] attributes = stoneData.attributes.Split('_');
            string attributeType = attributes[0];
            SpriteProxy.SetSpriteProxy(spriteMatrixStoneIcon, itemData.atlasType);
            spriteMatrixStoneIcon.spriteName = StoneMatrixBagItem.RemarkSprite(bgType, attributeType);
            spriteMatrixStoneIcon.gameObject.SetActive(true);
        }

        /// <summary>
        /// Above 5 stars the row switches to the diamond sprite and counts from 5 again: 7 shows
        /// the first 2 sprites as diamonds, and 3 shows the first 3 as stars. Sprites past the
        /// count are hidden, and a count larger than the array shows every sprite.
        /// </summary>
        public static void SetCardStarts(UISprite[] arrayStars, int startNum)
        {
            for (int i = 0; i < arrayStars.Length; i++)
            {
                arrayStars[i].spriteName = startNum > 5 ? "icon-zuanshi-d" : "icon-stars-d";
                arrayStars[i].gameObject.SetActive(startNum > 5 ? i < startNum - 5 : i < startNum);
            }
        }

    }
}
