using System.Collections.Generic;

/// <summary>The recharge shop's part of GlobalData.ShopData: filled by the shop's reply (ShopModel).</summary>
public partial class ShopDataVO
{
	/// <summary>True once the shop's reply came: the shop then opens from this data without asking.</summary>
	public bool IsRequest;
	/// <summary>Diamonds recharged in all, the VIP progress.</summary>
	public int RechargeDiamond;

	/// <summary>The offers of the recharge table, in id order.</summary>
	public List<ShopVo> GetShopDatasByType()
	{
		var rows = new List<int>(((Dictionary<int, object>)DATA.GetItemsByFilename("recharge")).Keys);
		rows.Sort();
		return rows.ConvertAll(id => new ShopVo((RechargeData)DATA.GetItemInFileById("recharge", id)));
	}

	public void SetGoods(C2018_GC_GET_GOODS data)
	{
		IsRequest = true;
		RechargeDiamond = data.rechargeDiamond;
		BuyGoodsCounts.Clear();
		foreach (listGoods goods in data.goodsList)
			BuyGoodsCounts[goods.goodsId] = goods.num;
	}
}
