using System.Collections.Generic;
using UnityEngine;
using Civil.Data.Vip;

/// <summary>
/// The VIP screen (its file is not in the first commit): the player's VIP level and recharge toward the next level,
/// one row for each VIP level (GlobalData.VipMng.Vips: its privileges) with a claim button on the levels whose gift
/// waits (VipMng.CanGetRewardVips). It asks for the waiting gifts when shown; a claim sends its level. The gift list,
/// a claimed gift and a VIP upgrade redraw it.
/// </summary>
public class VipPanel : JallavanDialogBase
{
	private UILabel labelLevel;
	private UILabel labelRecharge;
	private UIGrid grid;
	private GameObject item;
	private List<GameObject> rows = new List<GameObject>();

	protected override void Initialize()
	{
		base.Initialize();
		labelLevel = Find("LabelLevel") as UILabel;
		labelRecharge = Find("LabelRecharge") as UILabel;
		grid = Find("Grid") as UIGrid;
		item = Find("Item") as GameObject;
		item.SetActive(false);
		UIEventListener.Get((Find("Button_Back") as UIButton).gameObject).onClick = Close;
		Messenger.AddListener(RoleEvent.GC_VIP_GOODS_LIST.ToString(), Refresh);
		Messenger.AddListener(RoleEvent.GC_VIP_RECEIVE_GOODS.ToString(), Refresh);
		Messenger.AddListener(RoleEvent.VIP_UPGRADE.ToString(), Refresh);
	}

	protected override void Dispose()
	{
		Messenger.RemoveListener(RoleEvent.GC_VIP_GOODS_LIST.ToString(), Refresh);
		Messenger.RemoveListener(RoleEvent.GC_VIP_RECEIVE_GOODS.ToString(), Refresh);
		Messenger.RemoveListener(RoleEvent.VIP_UPGRADE.ToString(), Refresh);
	}

	protected override void Show()
	{
		base.Show();
		ShopModel.Instance.CG_VIP_GOODS_LIST();
		Refresh();
	}

	private void Refresh()
	{
		VipManager vips = GlobalData.VipMng;
		labelLevel.text = "VIP" + vips.CurrentVipLevel;
		// Vips[n] is level n+1, the next level's threshold; the top level shows its own.
		VipVO next = vips.Vips[Mathf.Min(vips.CurrentVipLevel, vips.Vips.Count - 1)];
		labelRecharge.text = GlobalData.ShopData.RechargeDiamond + "/" + next.ReachPay;
		for (int i = 0; i < vips.Vips.Count; i++)
		{
			if (i == rows.Count)
				rows.Add(NGUITools.AddChild(grid.gameObject, item));
			GameObject row = rows[i];
			row.SetActive(true);
			VipVO vip = vips.Vips[i];
			row.transform.Find("LabelName").GetComponent<UILabel>().text = "VIP" + vip.Level;
			row.transform.Find("LabelDesc").GetComponent<UILabel>().text = string.Join("\n", vip.Description);
			GameObject get = row.transform.Find("Button_Get").gameObject;
			get.SetActive(vips.CanGetRewardVips.Contains(vip));
			int level = vip.Level;
			UIEventListener.Get(get).onClick = go => ShopModel.Instance.CG_VIP_RECEIVE_GOODS(level);
		}
		grid.Reposition();
	}
}
