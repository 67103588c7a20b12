/// <summary>
/// The outputs (reward lists) of the new_output table, by id.
/// </summary>
public partial class GlobalData
{
	public static OutPutDataManager OutputDataMng = Initialized(new OutPutDataManager());
}
