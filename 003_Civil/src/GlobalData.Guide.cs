public partial class GlobalData
{
	/// <summary>
	/// Stored as constructed, once, when GlobalData's static fields initialize.
	/// </summary>
	public static GuideNewDataVo GuideNewData = new GuideNewDataVo();
}
