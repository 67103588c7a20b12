/*
 * Shows a popup of where an item can be obtained: the item box and name at the top, then a count
 * or a progress bar, then a scrolling grid. The grid holds one OutputGoToItem group per route
 * type. ShowPanel handles ordinary items and SetFuWenItemId handles rune stones, and both end in
 * UpdateOutput. UpdateOutput looks up the item's route data, resizes the group list with
 * UpdateListItem and fills it with SetListItemData. When there is no route data, the grid is
 * emptied and the tips label is shown.
 */
using Civil.CommonItem;
using LG.Interface;
using System;
using System.Collections.Generic;
using UnityEngine;

public class OutputGotoPanel : JallavanDialogBase
{
	protected override void Initialize()
	{
		base.Initialize();
		this.allowMaskClick = true;
		// The item box is created at a fixed offset, and its child sprites are found by path, so
		// the common item prefab must keep these child names.
		this.itemBox = CivilCommonItem.AddCommonItem(base.transform.gameObject, new Vector2(-210f, 198f));
		this.sprite_icon = (this.itemBox.transform.FindChild("Sprite_Icon").GetComponent<UISprite>() as UISprite);
		this.sprite_icon2 = (this.itemBox.transform.FindChild("Sprite_Icon/Sprite_FuwenIcon").GetComponent<UISprite>() as UISprite);
		this.sprite_Quality = (this.itemBox.transform.FindChild("Sprite_Quality").GetComponent<UISprite>() as UISprite);
		this.progress_bar = (base.Find("Temp_ProgressBar") as UISlider);
		this.label_num = (base.Find("Label_Num") as UILabel);
		this.label_curNum = (base.Find("Label_CurNum") as UILabel);
		this.label_name = (base.Find("Label_Name") as UILabel);
		this.label_tips = (base.Find("Label_Tips") as UILabel);
		this.panel_output = (base.Find("Panel_Output") as UIPanel);
		this.sv_output = this.panel_output.transform.GetComponent<UIScrollView>();
		this.grid_output = (base.Find("Panel_Output_Grid") as UIGrid);
		this.label_tips.text = LS.Str("file_cs_OutputGoToModule_0");
		(base.Find("Label_Title") as UILabel).text = LS.StrWithCharp("outputgoto_chanchuxiangqing");
	}

	public void SetFuWenItemId(int itemId)
	{
		AudioManager.Play(AudioEnum.Audio_Tips_Window);
		NGUITools.SetActive(this.label_curNum.gameObject, true);
		NGUITools.SetActive(this.progress_bar.gameObject, false);
		Law_stone_attrData data = GlobalData.StoneDataMng.GetData(itemId);
		ItemVo itemData = GlobalData.ItemDataMng.GetItemData(itemId);
		this.label_name.text = data.name;
		int quality = itemData.quality;
		// Rune frames always use quality type 13, while UpdateOutputItem passes the item's own
		// type.
		string spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)quality, 13);
		this.sprite_Quality.spriteName = spriteName;
		string remarkPrefix = string.Empty;
		string spriteName2 = StoneMatrixBagItem.BgSprite(data.level, data.runeType, out remarkPrefix);
		SpriteProxy.SetSpriteProxy(this.sprite_icon, 4);
		this.sprite_icon.spriteName = spriteName2;
		// The first '_'-separated part of attributes selects the remark overlay; a string with no
		// '_' yields the whole string.
		string[] attributeParts = data.attributes.Split(new char[]
		{
			'_'
		});
		string ramarkQ = attributeParts[0];
		NGUITools.SetActive(this.sprite_icon2.gameObject, true);
		this.sprite_icon2.spriteName = StoneMatrixBagItem.RemarkSprite(remarkPrefix, ramarkQ);
		int itemNumByModelId = GlobalData.ItemDataMng.GetItemNumByModelId(itemId);
		// Passes the owned count with no '/', so UpdateOutput fills the count label rather than
		// the progress bar.
		this.UpdateOutput(itemId, itemNumByModelId.ToString());
	}

	/// <summary>
	/// Both arguments arrive as object: itemId must be a boxed int or the cast throws, and current
	/// becomes text such as "3/10" or a plain count.
	/// </summary>
	public void ShowPanel(object itemId, object current)
	{
		AudioManager.Play(AudioEnum.Audio_Tips_Window);
		NGUITools.SetActive(this.sprite_icon2.gameObject, false);
		NGUITools.SetActive(this.label_curNum.gameObject, false);
		NGUITools.SetActive(this.progress_bar.gameObject, true);
		this.UpdateOutputItem((int)itemId);
		this.UpdateOutput((int)itemId, current.ToString());
	}

	private void UpdateOutputItem(int itemId)
	{
		this.sprite_icon.spriteName = itemId.ToString();
		ItemVo itemData = GlobalData.ItemDataMng.GetItemData(itemId);
		this.sprite_Quality.spriteName = Util.Instance.GetArmFrameSpriteNameByQualityType((byte)itemData.quality, itemData.type);
		SpriteProxy.SetSpriteProxy(this.sprite_icon, itemData.atlasType);
		this.label_name.text = Util.Instance.GetColorByQuality(itemData.name, (byte)itemData.quality);
	}

	private void UpdateOutput(int itemId, string content)
	{
		this.label_num.text = content;
		// Text of the form "current/total" drives the bar, for example "3/10" gives 0.3; both
		// parts must parse as integers or int.Parse throws.
		if (content.Contains("/"))
		{
			string[] progressParts = content.Split(new char[]
			{
				'/'
			});
			int current = int.Parse(progressParts[0]);
			int total = int.Parse(progressParts[1]);
			this.progress_bar.value = (float)current * 1f / (float)total;
		}
		else
		{
			this.label_curNum.text = LS.Str("common_DangQianYongYou") + content;
		}
		this.sv_output.ResetPosition();
		OutputGoToVo dataByItemId = GlobalData.OutputGoToMng.GetDataByItemId(itemId);
		// With no route data the type list is empty, so UpdateListItem removes every group and
		// SetListItemData never reads the null vo.
		List<OutputGoToType> listType = (dataByItemId != null) ? dataByItemId.GetGoToType() : new List<OutputGoToType>();
		this.label_tips.gameObject.SetActive(dataByItemId == null);
		// Order matters: groups are resized to listType.Count first, so SetListItemData can index
		// list_item and listType by the same position.
		this.UpdateListItem(listType);
		this.SetListItemData(listType, dataByItemId);
		this.grid_output.Reposition();
	}

	private void SetListItemData(List<OutputGoToType> listType, OutputGoToVo vo)
	{
		int count = this.list_item.Count;
		for (int i = 0; i < count; i++)
		{
			// Non-expedition types pass their whole list, and the group itself caps the rows at
			// three.
			if (listType[i] != OutputGoToType.GoTo_Expedition)
			{
				this.list_item[i].UpdateInfo(vo.GetGoToTypeList(listType[i]));
			}
			else
			{
				// Expedition entries are cut to a three-entry window. The first three are taken as
				// they come, and each later unlocked fort slides the window forward. If the window
				// already ends in an unlocked fort, the next locked fort slides in and the scan
				// stops. Example: with forts A, B, C, D unlocked and E, F locked, the window goes
				// A,B,C, then B,C,D, then C,D,E, and the loop ends.
				List<Output_gotoData> goToTypeList = vo.GetGoToTypeList(listType[i]);
				List<Output_gotoData> list = new List<Output_gotoData>();
				int j = 0;
				int count2 = goToTypeList.Count;
				while (j < count2)
				{
					bool fortUnlocked = GlobalData.CruciataVO.GetFrotById(goToTypeList[j].target_id).state != FortState.LOCK;
					if (list.Count < 3)
					{
						list.Add(goToTypeList[j]);
					}
					else if (fortUnlocked)
					{
						list[0] = list[1];
						list[1] = list[2];
						list[2] = goToTypeList[j];
					}
					else
					{
						FortData frotById = GlobalData.CruciataVO.GetFrotById(list[list.Count - 1].target_id);
						if (frotById.state != FortState.LOCK)
						{
							list[0] = list[1];
							list[1] = list[2];
							list[2] = goToTypeList[j];
							break;
						}
					}
					j++;
				}
				this.list_item[i].UpdateInfo(list);
			}
		}
	}

	private void UpdateListItem(List<OutputGoToType> listType)
	{
		int count = this.list_item.Count;
		int count2 = listType.Count;
		if (count2 > count)
		{
			GameObject gameObject = null;
			OutputGoToItem outputGoToItem = null;
			for (int i = count; i < count2; i++)
			{
				// The object is activated before AddComponent so that the new OutputGoToItem's
				// Awake runs at once and finds its children before UpdateInfo is called.
				gameObject = ResourceLoader.Instantiate("UI/OutputGoto/OutputGotoContainerItem", this.grid_output.gameObject);
				NGUITools.SetActive(gameObject, true);
				gameObject.name = i.ToString();
				outputGoToItem = gameObject.AddComponent<OutputGoToItem>();
				this.list_item.Add(outputGoToItem);
			}
		}
		else
		{
			for (int j = count2; j < count; j++)
			{
				// Destroy only takes effect at the end of the frame, so the references are also
				// removed from list_item to keep the counts in step.
				UnityEngine.Object.Destroy(this.list_item[j].gameObject);
			}
			this.list_item.RemoveRange(count2, count - count2);
		}
	}

	private UISprite sprite_icon;

	private UISprite sprite_icon2;

	private UISprite sprite_Quality;

	private UILabel label_num;

	private UILabel label_curNum;

	private UILabel label_name;

	private UILabel label_tips;

	private UIPanel panel_output;

	private UIScrollView sv_output;

	private UIGrid grid_output;

	private UISlider progress_bar;

	private GameObject itemBox;

	private List<OutputGoToItem> list_item = new List<OutputGoToItem>();
}
