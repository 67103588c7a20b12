using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The VIP shop (its file is not in the first commit): asks for the shop when shown and lists its goods
/// (GlobalData.VipShopMng, in slot order: the reward's name and the diamond price of the good's vip_shop row), a
/// bought good marked sold; a good's buy button sends its slot, or short of diamonds offers the recharge. The shop's
/// and a purchase's replies redraw it.
/// </summary>
public class VipShopPanel : JallavanDialogBase
{
	private UILabel labelRefresh;
	private UIGrid grid;
	private GameObject item;
	private List<GameObject> rows = new List<GameObject>();

	protected override void Initialize()
	{
		base.Initialize();
		labelRefresh = Find("LabelRefresh") as UILabel;
		grid = Find("Grid") as UIGrid;
		item = Find("Item") as GameObject;
		item.SetActive(false);
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		Messenger.AddListenerProtocol(C2063_GC_VIP_SHOP_INFO.CmdKey.ToString(), Refresh);
		Messenger.AddListenerProtocol(C2063_GC_VIP_SHOP_BUY.CmdKey.ToString(), Refresh);
	}

	protected override void Dispose()
	{
		Messenger.RemoveListenerProtocol(C2063_GC_VIP_SHOP_INFO.CmdKey.ToString(), Refresh);
		Messenger.RemoveListenerProtocol(C2063_GC_VIP_SHOP_BUY.CmdKey.ToString(), Refresh);
	}

	protected override void Show()
	{
		base.Show();
		ShopModel.Instance.CG_VIP_SHOP_INFO();
	}

	private void Refresh(object reply)
	{
		VipShopManager shop = GlobalData.VipShopMng;
		labelRefresh.text = shop.leftRefreshTime.ToString();
		List<VipShopItem> goods = new List<VipShopItem>(shop.VipShopItemDic.Values);
		goods.Sort((a, b) => a.index.CompareTo(b.index));
		for (int i = 0; i < goods.Count; i++)
		{
			if (i == rows.Count)
				rows.Add(NGUITools.AddChild(grid.gameObject, item));
			GameObject row = rows[i];
			row.SetActive(true);
			VipShopItem good = goods[i];
			VipShop data;
			shop.VipShopDic.TryGetValue(good.ItemId, out data);
			List<OutputDataBaseVO> reward = data == null ? new List<OutputDataBaseVO>() : GlobalData.OutputDataMng.GetNewOutPut(data.output_id.ToString()).NewOwnLists;
			ConsumeStruct cost = data == null ? null : GlobalData.ConsumeDataMng.GetConsumeById(data.consume_id);
			int price = cost == null ? 0 : cost.consume_diamond;
			row.transform.Find("LabelName").GetComponent<UILabel>().text = reward.Count > 0 ? reward[0].Name : string.Empty;
			row.transform.Find("LabelPrice").GetComponent<UILabel>().text = price.ToString();
			row.transform.Find("LabelSold").gameObject.SetActive(good.state == 1);
			GameObject buy = row.transform.Find("Button_Buy").gameObject;
			buy.SetActive(good.state != 1);
			int index = good.index;
			UIEventListener.Get(buy).onClick = go =>
			{
				if (ConsumeUtil.CheckDiamondAndTipRecharge(price))
					ShopModel.Instance.CG_VIP_SHOP_BUY(index);
			};
		}
		for (int i = goods.Count; i < rows.Count; i++)
			rows[i].SetActive(false);
		grid.Reposition();
	}
}
