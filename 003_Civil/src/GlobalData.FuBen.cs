public partial class GlobalData
{
	/// <summary>
	/// Passed through Initialized. FuBenCollectPanel stores each info reply here.
	/// </summary>
	public static FuBenCollectManager FuBenCollectManager = Initialized(new FuBenCollectManager());
	public static StoreBaseVO StoresBaseVO = new StoreBaseVO();
}
public partial class GlobalData
{
	/// <summary>
	/// The state that CruciataShadowModel's handlers update.
	/// </summary>
	public static CruciataGodDataManager CruciataGodDataMng = new CruciataGodDataManager();
}
