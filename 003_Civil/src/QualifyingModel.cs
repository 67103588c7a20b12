/// <summary>
/// Sends the ranked (qualifying) requests and keeps GlobalData.QualifyingMng in step with the replies;
/// GameStart calls Init, which registers the handlers.
/// </summary>
public class QualifyingModel
{
	public static readonly QualifyingModel Instance = new QualifyingModel();

	public void Init()
	{
		NetService.Add(C2006_GC_QUALIFYING_INFO.CmdKey, GC_QUALIFYING_INFO);
		NetService.Add(C2006_GC_QUALIFYING_OPPONENT.CmdKey, GC_QUALIFYING_OPPONENT);
	}

	private static bool Failed(short status)
	{
		if (status == (int)Respond.Success)
			return false;
		ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(status));
		return true;
	}

	private void GC_QUALIFYING_INFO(object obj)
	{
		var recv = (C2006_GC_QUALIFYING_INFO)obj;
		if (Failed(recv.status))
			return;
		GlobalData.QualifyingMng.SetInfo(recv);
		Messenger.Broadcast(QualifyingEvent.QUALIFY_INFO.ToString());
	}

	private void GC_QUALIFYING_OPPONENT(object obj)
	{
		var recv = (C2006_GC_QUALIFYING_OPPONENT)obj;
		if (Failed(recv.status))
			return;
		GlobalData.QualifyingMng.SetEnemy(recv);
	}

	public void CG_QUALIFYING_INFO()
	{
		NetService.Send(new C2006_CG_QUALIFYING_INFO_1001());
	}
}
