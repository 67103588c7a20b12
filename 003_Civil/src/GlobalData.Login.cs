public partial class GlobalData
{
	/// <summary>
	/// Both are stored as constructed, and neither gets an Initialize call here.
	/// </summary>
	public static Civil.Data.Vip.VipManager VipMng = new Civil.Data.Vip.VipManager();
	public static ShopDataVO ShopData = new ShopDataVO();
}
