/// <summary>One recharge offer of the shop (a "recharge" table row) as ShopPanel and ShopItem show it.</summary>
public class ShopVo
{
	public int Id;
	public int goodsId;
	public string Name;
	public int Icon;
	public string MoneyConst;
	public int currencyType;
	public int VipLev;
	public string Product;
	public bool IsShow;

	public ShopVo(RechargeData row)
	{
		Id = row.id;
		goodsId = row.goodsId;
		Name = row.name;
		Icon = row.icon;
		MoneyConst = row.currency;
		currencyType = row.currencyType;
		VipLev = row.vipValue;
		Product = row.product;
		IsShow = row.isShow == 1;
	}
}
