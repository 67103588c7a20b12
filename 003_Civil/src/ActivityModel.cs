/// <summary>
/// The online-time reward requests and replies: the reward list and a claim go to OnLineRewardManage;
/// a refused claim shows its error.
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
