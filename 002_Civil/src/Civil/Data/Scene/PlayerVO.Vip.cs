namespace Civil.Data.Scene
{
	public partial class PlayerVO
	{
		public int diamond;
		public int CurrPower;
		/// <summary>Ration purchases allowed today, and those still left.</summary>
		public int TotalPurchaseFatigueTime;
		public int RemainingPurchaseFatigueTime;
		/// <summary>Set after a recharge so the diamond counter rises step by step.</summary>
		public bool isDiamondGrowthByStep;
		/// <summary>The player's country (1 first): picks a country's entry of a slash-separated reward id.</summary>
		public byte country = 1;

		/// <summary>The "ration_buy" row that prices the count-th purchase of the day (null past the table).</summary>
		public Ration_buyData GetRationBuyItemByCount(int count)
		{
			foreach (object row in ((System.Collections.Generic.Dictionary<int, object>)DATA.GetItemsByFilename("ration_buy")).Values)
			{
				if (((Ration_buyData)row).count == count)
				{
					return (Ration_buyData)row;
				}
			}
			return null;
		}
	}
}
