/// <summary>
/// The homestead, big sail and city war state.
/// </summary>
public partial class GlobalData
{
	public static HouseVO HouseVO = new HouseVO();
	public static Civil.Data.BigSail.BigSailVO BigSailVO = new Civil.Data.BigSail.BigSailVO();
}
