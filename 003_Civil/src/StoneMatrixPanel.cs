using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The stone matrix's frame (not in the first commit): it opens on the formation, opens compose over it, lists
/// the bag's stones on its left (LeftBag), and hands a stone clicked there (StoneMatrixBagItem) to compose when
/// that is open, else to the formation.
/// </summary>
public class StoneMatrixPanel : JallavanDialogBase
{
	protected override void Initialize()
	{
		base.Initialize();
		Messenger.AddListener<object>("StoneMatrixModule_ClickLeftItem", OnClickLeftItem);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListener<object>("StoneMatrixModule_ClickLeftItem", OnClickLeftItem);
	}

	protected override void Show()
	{
		base.Show();
		StoneMatrixZhenfa.ShowPanel(this);
		RefreshLeftBag();
	}

	private void OnClickLeftItem(object clicked)
	{
		StoneMatrixClickEvent stone = (StoneMatrixClickEvent)clicked;
		if (WindowStack.Instance.GetWindow(WindowResId.StoneMatrixHechengPanel) != null)
			StoneMatrixHecheng.ClickLeftItem(stone.modelid, stone.curNum);
		else
			StoneMatrixZhenfa.ZhuangBei(stone.type, stone.modelid);
	}

	/// <summary>The open frame's stone list: one StoneMatrixBagItem for each stone (matrix stone item) in the bag.</summary>
	public static void RefreshLeftBag()
	{
		StoneMatrixPanel panel = WindowStack.Instance.GetWindow(WindowResId.StoneMatrixPanel) as StoneMatrixPanel;
		if (panel == null) return;
		List<object> stones = GlobalData.ItemDataMng.GetItems((int)ItemType.matrixstone)
			.ConvertAll<object>(i => new StoneMatrixItemVo { name = i.name, modelid = i.itemModelId, number = i.numb, quality = i.quality });
		CustomItemList list = (CustomItemList)panel.Find("LeftBag");
		list.SetItemData(stones, list.transform.Find("StoneItem").gameObject,
			(go, stone) => go.AddMissingComponent<StoneMatrixBagItem>().SetData(stone));
	}

	public static void ShowMainMatrix()
	{
		StoneMatrixHecheng.ClosePanel();
	}

	public void ShowHeCheng()
	{
		StoneMatrixHecheng.ShowPanel(this);
	}

	public void ShowFenJie() { }

	public void ShowTujian() { }
}
