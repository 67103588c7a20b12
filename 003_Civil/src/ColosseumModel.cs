/// <summary>
/// Sends the colosseum requests and keeps GlobalData.ColosseumManager in step with the replies; the
/// handlers are registered when the model is first used (the panel's Show).
/// </summary>
public class ColosseumModel
{
	/// <summary>
	/// The constructor runs once when the type is first used, so the handlers are registered only
	/// once.
	/// </summary>
	public static readonly ColosseumModel Instance = new ColosseumModel();

	private ColosseumModel()
	{
		NetService.Add(C2060_GC_COLOSSEUM_SYSTEM.CmdKey, GC_COLOSSEUM_SYSTEM);
		NetService.Add(C2060_GC_COLOSSEUM_DUN.CmdKey, GC_COLOSSEUM_DUN);
		NetService.Add(C2060_GC_COLOSSEUM_DUN_RESULT.CmdKey, GC_COLOSSEUM_DUN_RESULT);
	}

	private void GC_COLOSSEUM_SYSTEM(object obj)
	{
		var recv = (C2060_GC_COLOSSEUM_SYSTEM)obj;
		// A refused status leaves the manager unchanged and sends no event.
		if (ErrorInfo.Refused(recv.status))
			return;
		ColosseumManager mng = GlobalData.ColosseumManager;
		mng.Times = recv.times;
		mng.FreeTimes = recv.freeTimes;
		// The reply's cdTime is stored in CdTimes.
		mng.CdTimes = recv.cdTime;
		mng.OutPutId = recv.tips;
		Messenger.Broadcast(ColosseumEvent.OnUpdateReward.ToString());
	}

	private void GC_COLOSSEUM_DUN(object obj)
	{
		// This reply only reports a refusal. The fight's outcome arrives separately as DUN_RESULT.
		ErrorInfo.Refused(((C2060_GC_COLOSSEUM_DUN)obj).status);
	}

	private void GC_COLOSSEUM_DUN_RESULT(object obj)
	{
		var recv = (C2060_GC_COLOSSEUM_DUN_RESULT)obj;
		if (ErrorInfo.Refused(recv.status))
			return;
		// fightResult is updated in place, so it must already exist on the manager.
		GlobalData.ColosseumManager.fightResult.modelId = recv.modelId;
		GlobalData.ColosseumManager.fightResult.state = recv.fightResult;
		Messenger.Broadcast(ColosseumEvent.cs_GC_COLOSSEUM_DUN_RESULT.ToString());
	}

	public void CG_COLOSSEUM_SYSTEM()
	{
		// The request carries no fields, and the reply is handled by GC_COLOSSEUM_SYSTEM.
		NetService.Send(new C2060_CG_COLOSSEUM_SYSTEM_1001());
	}

	public void CG_COLOSSEUM_DUN()
	{
		NetService.Send(new C2060_CG_COLOSSEUM_DUN_1003());
	}
}
