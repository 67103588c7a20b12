/*
 * Shows a material item's info panel with one action button. Awake caches the child widgets and
 * wires two clicks: tapping the background hides the panel, and the button hides it and then runs
 * the callback given to UpdateInfo. UpdateInfo fills the icon, frame, name, owned count,
 * description and attribute text from the item data manager. For stone items it swaps the icon for
 * a rune background and shows an overlay sprite built from the stone data.
 */
using System;
using Civil.Data.Card;
using UnityEngine;

public class ItemToolTipsMaterialInfo : MonoBehaviour
{
	private int itemState;
	private GameObject spriteBg;
	private UIButton btnCompound;
	private UISprite spriteIcon;
    private UISprite spriteIconBg;
    private UISprite spriteFuwenIcon;
	private UISprite spriteQuality;
	private UILabel labelName;
	private UILabel labelOwn;
	private UILabel labelInfo;
	private UILabel labelArr;
	private UILabel labelCompound;
    private ItemVo itemVo;
    private Action callAction;

	void Awake()
    {
        InitUi();
    }

	private void InitUi()
	{
		spriteBg = transform.Find("Sprite_MaterialInfo_BG").gameObject;
		spriteIcon = transform.Find("Sprite_MaterialInfo_Icon").GetComponent<UISprite>();
		spriteQuality = transform.Find("Sprite_MaterialInfo_Frame0").GetComponent<UISprite>();
		labelName = transform.Find("Label_MaterialInfo_Name").GetComponent<UILabel>();
		labelOwn = transform.Find("Label_MaterialInfo_Own").GetComponent<UILabel>();
		labelInfo = transform.Find("Label_MaterialInfo_Info").GetComponent<UILabel>();
		labelArr = transform.Find("Label_MaterialInfo_Arr").GetComponent<UILabel>();
		btnCompound = transform.Find("Button_MaterialInfo_Compound").GetComponent<UIButton>();
		labelCompound = btnCompound.transform.Find("Label").GetComponent<UILabel>();
	    spriteIconBg = transform.FindChild("Sprite_Icon_BG").GetComponent<UISprite>();
        spriteFuwenIcon = transform.FindChild("Sprite_MaterialInfo_Icon/Sprite_Fuwen_Icon").GetComponent<UISprite>();
		UIEventListener.Get(spriteBg).onClick = OnHide;
		UIEventListener.Get(btnCompound.gameObject).onClick = OnClickBtnCompound;
	}

	private void OnHide(GameObject go)
	{
		gameObject.SetActive(false);
	}

	private void OnClickBtnCompound(GameObject obj)
	{
		// The panel hides before the callback runs, so a callback that calls UpdateInfo opens it
		// again.
		OnHide(null);
        if (callAction != null)
        {
            callAction();
        }
	}

	public void UpdateInfo(int itemModelId, int itemState, Action callAction = null)
	{
		this.itemState = itemState;
		this.callAction = callAction;
		NGUITools.SetActive(gameObject, true);
        // The overlay is hidden first and re-enabled only in the stone branch, so an earlier
        // stone's overlay is not left showing.
        spriteFuwenIcon.gameObject.SetActive(false);
		itemVo = GlobalData.ItemDataMng.GetItemData(itemModelId);
		// The atlas is set before the sprite name so the name resolves in the right atlas.
		SpriteProxy.SetSpriteProxy(spriteIcon, itemVo.atlasType);
		spriteIcon.spriteName = itemVo.icon.ToString();
        spriteQuality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)itemVo.quality, itemVo.type);
        // The icon background appears only for item types where IsArmFrameLackByType returns true.
        if (Util.Instance.IsArmFrameLackByType(itemVo.type))
        {
            spriteIconBg.gameObject.SetActive(true);
        }
        else
        {
            spriteIconBg.gameObject.SetActive(false);
        }
        if (itemVo.type == (int)ItemType.stone)
        {
            // For stones, the "item" table row supplies the atlas type and the id used to fetch
            // the stone record.
            var itemData = (ItemData)DATA.GetItemInFileById("item",itemModelId);
            var stoneItem =  GlobalData.StoneDataMng.GetData(itemData.id);
            string runeType;
            SpriteProxy.SetSpriteProxy(spriteIcon, itemData.altasType);
            // BgSprite returns the rune background name and passes out runeType, which picks the
            // overlay below.
            spriteIcon.spriteName = StoneMatrixBagItem.BgSprite(stoneItem.level, stoneItem.runeType, out runeType);
            // Only the first '_' token of attributes is used; "a_b" yields "a".
            var att = stoneItem.attributes.Split('_')[0];
            SpriteProxy.SetSpriteProxy(spriteFuwenIcon, itemData.altasType);
            spriteFuwenIcon.spriteName = StoneMatrixBagItem.RemarkSprite(runeType, att);
            spriteFuwenIcon.gameObject.SetActive(true);
        }
		labelName.text = Util.Instance.GetColorByQuality(itemVo.name, (byte)itemVo.quality);
        // The owned count is shown in red inside the localized format string.
        labelOwn.text = string.Format(LS.Str("file_cs_TipsMaterialInfo_0"), Util.Instance.GetStringColor (GlobalData.ItemDataMng.GetItemNumByModelId (itemVo.itemModelId).ToString(), ColorType.Red));
        
		labelInfo.text = itemVo.info;
        // Casting null to CardVO selects the CardVO overload of GetStrDate.
        labelArr.text = GlobalData.ItemDataMng.GetItemEquitById(itemVo.itemModelId).GetStrDate((CardVO)null);

		UpdateBtnState();
	}

	public void UpdateBtnState()
	{
		// The button label is set to the same localized text whatever the item state.
		labelCompound.text = LS.Str("file_cs_TipsMaterialInfo_1");
	}

}
