using System.Collections.Generic;

/// <summary>
/// The player's shop data (GlobalData.ShopData). Partial: the shop adds the members it reads in its own file.
/// </summary>
public partial class ShopDataVO
{
	/// <summary>How many times each goods id was bought.</summary>
	public readonly Dictionary<int, int> BuyGoodsCounts = new Dictionary<int, int>();
	/// <summary>Month card: 1 while today's reward waits; leftDay is the days left (0: no card).</summary>
	public int isCanReceive;
	public int leftDay;

	public int GetBuyGoodsCount(int goodsId)
	{
		int count;
		return BuyGoodsCounts.TryGetValue(goodsId, out count) ? count : 0;
	}
}
