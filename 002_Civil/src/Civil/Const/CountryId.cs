namespace Civil.Const
{
	/// <summary>A player's country; 0 is none.</summary>
	public enum CountryId
	{
		Neutral = 0, China = 1, Persia = 2, Egypt = 3, Greece = 4,
	}
}
