namespace Civil.Data.Strategos
{
	/// <summary>
	/// The player's generals (strategos); others add their members in their own partial file.
	/// </summary>
	public partial class StrategosVo
	{
		/// <summary>The general the line-up screens show and the city war embattles.</summary>
		public StrategosItemVO CurrentStrategos = new StrategosItemVO();
	}
}
