using System.Collections.Generic;

public partial class GlobalData
{
	/// <summary>Model ids of the cards that hold the vanguard flag in the city war's defending lineup.</summary>
	public static List<int> StrategosHoldCardList = new List<int>();
}
