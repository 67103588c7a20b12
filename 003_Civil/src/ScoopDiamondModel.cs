/// <summary>
/// Diamond-mining requests and replies (module 2058): the info goes into GlobalData.ScoopDiamondVo and
/// fires ScoopDiamondEvent.UPDATE_INFO; an accepted battle request starts the fight that the server sends.
/// </summary>
public class ScoopDiamondModel
{
	public static readonly ScoopDiamondModel Instance = new ScoopDiamondModel();

	public void Init()
	{
		NetService.Add(C2058_GC_BATTLE_DIGDIAMOND_SYSTEM.CmdKey, GC_BATTLE_DIGDIAMOND_SYSTEM);
		NetService.Add(C2058_GC_BATTLE_DIGDIAMOND.CmdKey, GC_BATTLE_DIGDIAMOND);
	}

	public void CG_BATTLE_DIGDIAMOND_SYSTEM()
	{
		NetService.Send(new C2058_CG_BATTLE_DIGDIAMOND_SYSTEM_1001());
	}

	public void CG_BATTLE_DIGDIAMOND()
	{
		NetService.Send(new C2058_CG_BATTLE_DIGDIAMOND_1003());
	}

	void GC_BATTLE_DIGDIAMOND_SYSTEM(object obj)
	{
		C2058_GC_BATTLE_DIGDIAMOND_SYSTEM data = (C2058_GC_BATTLE_DIGDIAMOND_SYSTEM)obj;
		if (data.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		GlobalData.ScoopDiamondVo.SetData(data);
		Messenger.Broadcast(ScoopDiamondEvent.UPDATE_INFO.ToString());
	}

	void GC_BATTLE_DIGDIAMOND(object obj)
	{
		short status = ((C2058_GC_BATTLE_DIGDIAMOND)obj).status;
		if (status != 0)
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(status));
	}
}
