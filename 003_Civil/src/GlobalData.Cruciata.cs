public partial class GlobalData
{
	public static CruciataVO CruciataVO = new CruciataVO();
	/// <summary>
	/// Passed through Initialized. CruciataVO above is stored as constructed.
	/// </summary>
	public static OutputGoToManager OutputGoToMng = Initialized(new OutputGoToManager());
}
