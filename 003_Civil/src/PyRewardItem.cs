/*
 * One reward cell. Awake adds a common item view and caches its quality frame and icon sprites
 * plus the name and count labels. UpdataData fills them from an OutputDataBaseVO. A card takes its
 * atlas from the "card" table and its frame from quality. An item takes its atlas, icon and frame
 * from ItemDataMng.
 */
using UnityEngine;
using Civil.CommonItem;
public class PyRewardItem : MonoBehaviour
{
    private UISprite spriteFrame;
    private UISprite spriteIcon;
    private UILabel itemName;
    private UILabel itemNum;
    private OutputDataBaseVO data;
    private GameObject CommonItem;

    private void Awake()
    {
        CommonItem = CivilCommonItem.AddCommonItem(transform.gameObject, new Vector2(0, 0));
        spriteFrame = CommonItem.transform.Find("Sprite_Quality").GetComponent<UISprite>();
        spriteIcon = CommonItem.transform.Find("Sprite_Icon").GetComponent<UISprite>();

        itemName = transform.Find("Icon_Name").GetComponent<UILabel>();
        itemNum = transform.Find("Icon_Num").GetComponent<UILabel>();
    }

    public void UpdataData(OutputDataBaseVO outputDataBaseVO)
    {
        if (outputDataBaseVO == null)
        {
            return;
        }
        data = outputDataBaseVO;
        ItemVo itemVo = null;
        // Types other than Card and Item leave the icon and frame unchanged; only the name and
        // count are set.
        switch (data.ItemType)
        {
            case OutputType.Card:
                CardData cd = (CardData)DATA.GetItemInFileById("card", data.outputid);
                SpriteProxy.SetCardSpriteProxy(spriteIcon, cd.altasType);
                spriteFrame.spriteName = Assets.Scripts.utils.GameColorUtils.GetIconSpriteNameByQuality(data.Quality);
                break;
            case OutputType.Item:

                itemVo = GlobalData.ItemDataMng.GetItemData(data.outputid);
                SpriteProxy.SetSpriteProxy(spriteIcon, itemVo.atlasType);
                spriteFrame.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType(itemVo.quality, itemVo.type);
                break;
        }
        // itemVo is set only in the Item branch, so the card branch never sets spriteName here.
        if (itemVo != null)
        {
            spriteIcon.spriteName = itemVo.icon.ToString();
        }
        itemName.text = data.Name;
        // When Number equals the empty string the count shows "1"; otherwise Number's own text is
        // used.
        itemNum.text = data.Number.Equals(string.Empty) ? "1" : data.Number.ToString();
    }
}
