/// <summary>
/// The guide's requests: the finished ids (GC_NEWGUID_REQUEST fills GlobalData.GuideNewData and tells the
/// guide panel) and the save of a finished one.
/// </summary>
public class NewGuideDataModel
{
	public static readonly NewGuideDataModel Instance = new NewGuideDataModel();

	private NewGuideDataModel()
	{
		NetService.Add(C2022_GC_NEWGUID_REQUEST.CmdKey, GC_NEWGUID_REQUEST);
		NetService.Add(C2022_GC_NEWGUID_SAVE.CmdKey, GC_NEWGUID_SAVE);
	}

	public void CG_NEWGUID_REQUEST()
	{
		NetService.Send(new C2022_CG_NEWGUID_REQUEST_8022());
	}

	public void CG_NEWGUID_SAVE(int id)
	{
		NetService.Send(new C2022_CG_NEWGUID_SAVE_8020 { newGuidModelId = id });
	}

	private void GC_NEWGUID_REQUEST(object obj)
	{
		C2022_GC_NEWGUID_REQUEST info = (C2022_GC_NEWGUID_REQUEST)obj;
		if (info.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return;
		}
		GlobalData.GuideNewData.InitData(info.newGuidList);
		Messenger.Broadcast(NewGuideEvent.NEWGUID_REQUEST.ToString());
	}

	private void GC_NEWGUID_SAVE(object obj)
	{
		C2022_GC_NEWGUID_SAVE info = (C2022_GC_NEWGUID_SAVE)obj;
		if (info.status != 0) ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
	}
}
