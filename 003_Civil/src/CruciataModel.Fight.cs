/// <summary>A fort's fight and sweep requests; the fort becomes the selected one, which a retry sends again.</summary>
public partial class CruciataModel
{
	public void CG_REQUEST_FIGHT(int fortId)
	{
		GlobalData.CruciataVO.selectFortId = fortId;
		NetService.Send(new C2019_CG_REQUEST_FIGHT_1003 { fortId = fortId });
	}

	public void CG_SWEEP(int fortId, int times)
	{
		GlobalData.CruciataVO.selectFortId = fortId;
		NetService.Send(new C2019_CG_SWEEP_1008 { fortId = fortId, times = (short)times });
	}
}
