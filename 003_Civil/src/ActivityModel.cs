/// <summary>
/// The online-time reward requests and replies: the reward list and a claim go to OnLineRewardManage;
/// a refused claim shows its error; the reward mark goes to the home screen's button.
/// </summary>
public class ActivityModel
{
	public static readonly ActivityModel Instance = new ActivityModel();

	private ActivityModel()
	{
	}

	public void Init()
	{
		NetService.Add(C2073_GC_DAILY_ONLINE_TASK_INFO.CmdKey, GC_DAILY_ONLINE_TASK_INFO);
		NetService.Add(C2073_GC_DAILY_ONLINE_RECEIVE_REWARD.CmdKey, GC_DAILY_ONLINE_RECEIVE_REWARD);
		NetService.Add(C2073_GC_DAILY_ONLINE_MARK_REWARD.CmdKey, GC_DAILY_ONLINE_MARK_REWARD);
	}

	/// <summary>
	/// The reward mark: all claimed hides the home screen's button (-1), a reward to claim shows it ready (0),
	/// a countdown shows the time left.
	/// </summary>
	private void GC_DAILY_ONLINE_MARK_REWARD(object obj)
	{
		C2073_GC_DAILY_ONLINE_MARK_REWARD info = (C2073_GC_DAILY_ONLINE_MARK_REWARD)obj;
		if (info.status != 0) return;
		OnLineRwardButtonState state = (OnLineRwardButtonState)info.state;
		OnLineRewardManage.GetInstance().GetState = state != OnLineRwardButtonState.ONLINERWARD_ALLFINISH;
		long time = state == OnLineRwardButtonState.ONLINERWARD_ALLFINISH ? -1 : state == OnLineRwardButtonState.ONLINERWARD_CANGET ? 0 : info.time;
		Messenger.Broadcast<long>(OnLineRewardManage.ONLINERWARD_CHANGEBUTTONSTATE, time);
	}

	private void GC_DAILY_ONLINE_TASK_INFO(object obj)
	{
		C2073_GC_DAILY_ONLINE_TASK_INFO info = (C2073_GC_DAILY_ONLINE_TASK_INFO)obj;
		if (info.status != 0) return;
		OnLineRewardManage.GetInstance().SetRwardData(info);
	}

	private void GC_DAILY_ONLINE_RECEIVE_REWARD(object obj)
	{
		C2073_GC_DAILY_ONLINE_RECEIVE_REWARD info = (C2073_GC_DAILY_ONLINE_RECEIVE_REWARD)obj;
		if (info.status != 0)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(info.status));
			return;
		}
		OnLineRewardManage.GetInstance().SetSelectRwardData(info);
	}

	public void CG_DAILY_ONLINE_TASK_INFO()
	{
		NetService.Send(new C2073_CG_DAILY_ONLINE_TASK_INFO_1007());
	}

	public void CG_DAILY_ONLINE_MARK_REWARD()
	{
		NetService.Send(new C2073_CG_DAILY_ONLINE_MARK_REWARD_1005());
	}
}
