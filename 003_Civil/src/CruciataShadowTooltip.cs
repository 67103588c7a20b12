/*
 * Shows one item's details in a panel. Initialize creates the icon item and caches the labels,
 * setting the two section titles once. Show activates the panel and fills the icon, quality frame,
 * name, owned count and the two description texts from an ItemVo. Hide only deactivates the panel.
 */
using UnityEngine;

public class CruciataShadowTooltip : WindowControl
{
	private GameObject item;
	private UISprite spIcon;
	private UISprite spQulity;
	private UILabel lblName;
	private UILabel lblNum;
	private UILabel lblTitle1;
	private UILabel lblTitle2;
	private UILabel lblShow1;
	private UILabel lblShow2;

	public override void Initialize()
	{
		item = Civil.CommonItem.CivilCommonItem.AddCommonItem(transform.gameObject, new Vector2(-75, 130));
        spIcon = item.transform.FindChild("Sprite_Icon").GetComponent<UISprite>();
        spQulity = item.transform.FindChild("Sprite_Quality").GetComponent<UISprite>();
		lblName = Find("LabelName") as UILabel;
		lblNum = Find("LabelNum") as UILabel;
		lblTitle1 = Find("LabelTitle1") as UILabel;
		lblTitle1.text = LS.Str("作用描述");
		lblTitle2 = Find("LabelTitle2") as UILabel;
		lblTitle2.text = LS.Str("产出描述");
		lblShow1 = Find("LabelShow1") as UILabel;
		lblShow2 = Find("LabelShow2") as UILabel;
	}

	public void Show(ItemVo itemValue)
	{
		if (!gameObject.activeSelf)
		{
			gameObject.SetActive(true);
		}
		spIcon.spriteName = itemValue.icon.ToString();
		// Quality is narrowed to a byte for the frame lookup.
		spQulity.spriteName = Util.Instance.GetItemFrameSpriteNameByQualityV6((byte)itemValue.quality);
		lblName.text = LS.Str(itemValue.name);
		// The owned count comes from the item data manager by model id, not from the ItemVo.
		lblNum.text = LS.Str("拥有数") + " ：" + GlobalData.ItemDataMng.GetItemNumByModelId((int)itemValue.itemId);
		// Each "@" in equipDesc becomes a line break.
		lblShow1.text = itemValue.equipDesc.Replace("@", "\n");
		lblShow2.text = itemValue.info;
	}

	public void Hide()
	{
		this.transform.gameObject.SetActive(false);
	}
}
