/*
 * Runs the tower shop window. On Show it builds one TowerShopItem per row of the tower_shop table,
 * once and a frame later through a coroutine. It also shows the Scrap count and requests the shop
 * list from the server. Server replies refresh the count, the open state of every item, or, after
 * a successful purchase, only the bought item's tip and state. Listeners added in Initialize are
 * removed in Dispose.
 */
using UnityEngine;
using Config;
using Jallavan;
using System.Collections.Generic;

public class TowerShopPanel : JallavanDialogBase
{
	#region Field
	private GameObject closeBtn;
	private GameObject item;
	private GameObject btnTipsObj;
	private UITexture modelTexture;
	private UIGrid parentGrid;

	private UILabel lblShopCount;
	private UILabel lblCrystal;

	private List<TowerShopItem> items = new List<TowerShopItem>();
	#endregion

	#region Function

	protected override void Initialize()
	{
		base.Initialize();

		this.closeBtn = Find("Button_Back") as GameObject;
		this.item = Find("item") as GameObject;
		this.btnTipsObj = Find("ButtonTips") as GameObject;
		this.modelTexture = Find("Texture") as UITexture;
		this.parentGrid = Find("gridtable") as UIGrid;

		this.lblCrystal = Find("lblCrystalNum") as UILabel;
		this.lblShopCount = Find("LabelContribute") as UILabel;


		(Find("Label_Title") as UILabel).text = LS.Str("tower_titel_shangdian");
		
		UIEventListener.Get(this.closeBtn).onClick = this.ClosePanel;
		UIEventListener.Get(this.btnTipsObj).onClick = this.CheckButtonTips;

		item.SetActive(false);

		Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_RESOURCE_INFO).ToString(), GC_TOWER_RESOURCE_INFO);
		Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_SYSTEM).ToString(), GC_TOWER_SYSTEM);
		Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_SHOP_BUY).ToString(), TOWER_SHOP_BUY);
		Messenger.AddListenerProtocol(((int)ProtocolCode.GC_TOWER_SHOP_LIST).ToString(), GC_TOWER_SHOP_LIST);
	}

	protected override void Dispose()
	{
		base.Dispose();
		Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_RESOURCE_INFO).ToString(), GC_TOWER_RESOURCE_INFO);
		Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_SYSTEM).ToString(), GC_TOWER_SYSTEM);
		Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_SHOP_BUY).ToString(), TOWER_SHOP_BUY);
		Messenger.RemoveListenerProtocol(((int)ProtocolCode.GC_TOWER_SHOP_LIST).ToString(), GC_TOWER_SHOP_LIST);
	}

	protected override void Show() 
	{
		base.Show();
		// Items are built a frame later inside UpdateItems, so a RefreshShopItem call before then
		// loops over an empty list.
		StartCoroutine(UpdateItems());
		ChangeShopCount();
		TowerModel.Instance.CG_TOWER_SHOP_LIST();
	}

	//购买记录
	public void SetBuyShopData(int goodId)
	{
		ChangeShopCount();
		// Stops at the first item that matches the id; later items are not checked.
		for (int i = 0; i < items.Count; ++i)
		{
			if (items[i].IsThisItem(goodId))
			{
				items[i].ShowSuccessTip();
				items[i].RefreshIsOpen();
				break;
			}
		}
	}

	public void ChangeShopCount()
	{
		lblShopCount.text = GlobalData.TowerDataMng.Scrap.ToString();
	}

	private System.Collections.IEnumerator UpdateItems()
	{
		yield return null;
		InitItems();
		RefreshShopItem();
	}

	private void RefreshShopItem()
	{
		for (int j = 0; j < items.Count; ++j)
		{
			items[j].RefreshIsOpen();
		}
	}

	private void InitItems()
	{
		// Builds only once, so later Shows reuse the existing items and just refresh them.
		if (items.Count > 0) return;

		var actDic = (Dictionary<int, object>)DATA.GetItemsByFilename("tower_shop");
		var actDicItor = actDic.GetEnumerator();
		while (actDicItor.MoveNext())
		{		
			var json = (Tower_shopData)actDicItor.Current.Value;
			GameObject obj = NGUITools.AddChild(parentGrid.gameObject, this.item);
			obj.SetActive(true);
			TowerShopItem cell = obj.AddMissingComponent<TowerShopItem>();
			cell.OnSetItemData(json);
			items.Add(cell);
		}
		// Asks the grid to lay out the new children on its next update.
		parentGrid.repositionNow = true;
	}

	private void ClosePanel (GameObject go)
	{
		// Stops the shop audio before the window closes.
		AudioManager.Stop (AudioEnum.Audio_Open_GangShop);
		this.Close ();
	}

	private void CheckButtonTips(GameObject go)
	{
	}

	#endregion

	private void GC_TOWER_RESOURCE_INFO(object val)
	{
		ChangeShopCount();
	}

	private void GC_TOWER_SYSTEM(object val)
	{
		ChangeShopCount();
	}

	private void TOWER_SHOP_BUY(object val)
	{
		C2080_GC_TOWER_SHOP_BUY data = val as C2080_GC_TOWER_SHOP_BUY;
		// Null or failed replies are ignored, so no item changes.
		if(data != null && data.status == 0)
			this.SetBuyShopData(data.id);
	}

	private void GC_TOWER_SHOP_LIST(object val)
	{
		// Re-evaluates every existing item. It does nothing if the list arrives before the items
		// are built.
		RefreshShopItem();
	}

}
