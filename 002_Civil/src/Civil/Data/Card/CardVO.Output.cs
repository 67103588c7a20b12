namespace Civil.Data.Card
{
	public partial class CardVO
	{
		/// <summary>
		/// The card's name, as a reward summary lists it ("" without its fixed data).
		/// </summary>
		public string GetShortDescription()
		{
			return FixedData != null ? FixedData.Name : "";
		}
	}
}
