public partial class GlobalData
{
	public static EscortManager EscortManager = new EscortManager();
	public static GoldenTouchManager GoldenTouchMng = new GoldenTouchManager();
	public static VipShopManager VipShopMng = New<VipShopManager>();
	public static PyramidDataManager PyramidDataManager = New<PyramidDataManager>();
	public static GoldsteinExchangeData GoldsteinExchangeData = new GoldsteinExchangeData();
	public static CardUpGradeMaterialDataManager CardUpGradeMaterialDataMng = new CardUpGradeMaterialDataManager();

	/// <summary>
	/// Constructs T and calls its Initialize before returning, so fields set through it are ready
	/// when first read. T needs a public parameterless constructor and must implement IDispose.
	/// </summary>
	private static T New<T>() where T : IDispose, new()
	{
		T made = new T();
		made.Initialize();
		return made;
	}
}
