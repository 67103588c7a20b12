/// <summary>
/// The stone matrix requests: the formation (GC_LAW_SYSTEM) goes to GlobalData.StoneDataMng and the open
/// formation screen shows it. The start calls Init with the other models.
/// </summary>
public class StoneMatrixModel
{
	public static readonly StoneMatrixModel Instance = new StoneMatrixModel();

	public void Init()
	{
		NetService.Add(C2064_GC_LAW_SYSTEM.CmdKey, GC_LAW_SYSTEM);
	}

	public void CG_LAW_SYSTEM()
	{
		NetService.Send(new C2064_CG_LAW_SYSTEM_1001());
	}

	private void GC_LAW_SYSTEM(object obj)
	{
		C2064_GC_LAW_SYSTEM info = (C2064_GC_LAW_SYSTEM)obj;
		if (info.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return;
		}
		GlobalData.StoneDataMng.SetMainInfo(info.lawList);
		StoneMatrixZhenfa.Refresh();
	}
}
