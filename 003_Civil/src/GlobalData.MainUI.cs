using UnityEngine;

public partial class GlobalData
{
	public static HouseDataMng HouseDataMng = new HouseDataMng();
	/// <summary>The home screen's collapse button position, kept when the home screen starts.</summary>
	public static Vector3 BagVector;
}
