/*
 * Drives the channel dungeon feature: public CG_ methods send requests, and the handlers
 * registered in Init copy each reply into GlobalData.BigSailVO (or GlobalData.CitySystemVo for
 * sweep details) and broadcast string events for the UI. Every handler returns early on a
 * non-success status, and all except GC_CHANNEL show an error tooltip. CG_CHANNEL_FIGHT clears
 * GotFightResult and records lastFightId before sending; GC_CHANNEL_FIGHT_RESULT sets the flag
 * again once the result is stored. Sweep details open a result panel whose confirm callback opens
 * the award panel if the BigSail panel is still open.
 */
using Civil.Contacts;
using Civil.Data.BigSail;
using UnityEngine;

internal class BigSailModel
{
	private BigSailModel()
	{
		
	}
	
	public static readonly BigSailModel Instance = new BigSailModel();
	
	public void Init()
	{
		NetService.Add(20511002, new ProtocolAction(GC_CHANNEL));
		NetService.Add(20511004, new ProtocolAction(GC_CHANNEL_FIGHT));
		NetService.Add(20511005, new ProtocolAction(GC_CHANNEL_FIGHT_FINISH));
		NetService.Add(20511006, new ProtocolAction(GC_CHANNEL_FIGHT_RESULT));
		NetService.Add(20511008, new ProtocolAction(GC_GC_CHANNEL_SWEEP));
		NetService.Add(20511009, new ProtocolAction(GC_CHANNEL_SWEEP_DETAIL));
		NetService.Add(20511011, new ProtocolAction(GC_CHANNEL_BUY));
		NetService.Add(20511012, new ProtocolAction(GC_CHANNEL_DATA));
	}
	
	private void GC_CHANNEL(object obj)
	{
		// A failed channel list is dropped without a tooltip, unlike the other replies.
		C2051_GC_CHANNEL readArticle = (C2051_GC_CHANNEL)obj;
		
		//模块是否正常关闭
		if (readArticle.status != (int)Respond.Success)
			return;
		
		GlobalData.BigSailVO.SetCityInfo(readArticle.channelDunList);
		
		Messenger.Broadcast("BigSailEvent_NetUpdateInfo");	
	}
	
	private void GC_CHANNEL_FIGHT(object obj)
	{
		C2051_GC_CHANNEL_FIGHT readArticle = (C2051_GC_CHANNEL_FIGHT)obj;
		
		//模块是否正常关闭
		if (readArticle.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(readArticle.status));
			return;
		}
		
		// Only a flag is set here; the fight's outcome is handled in GC_CHANNEL_FIGHT_RESULT.
		GlobalData.BigSailVO.enterFight = true;
	}
	
	private void GC_CHANNEL_FIGHT_FINISH(object obj)
	{
		C2051_GC_CHANNEL_FIGHT_FINISH readArticle = (C2051_GC_CHANNEL_FIGHT_FINISH)obj;
		
		//模块是否正常关闭
		if (readArticle.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(readArticle.status));
			return;
		}
		
		// On success the city for dunModelId is opened in local data before listeners are told to
		// refresh.
		GlobalData.BigSailVO.OpenCity(readArticle.dunModelId);
		
		Messenger.Broadcast("BigSailEvent_NetUpdateInfo");
	}
	
	private void GC_CHANNEL_FIGHT_RESULT(object obj)
	{
		C2051_GC_CHANNEL_FIGHT_RESULT readArticle = (C2051_GC_CHANNEL_FIGHT_RESULT)obj;
		
		//模块是否正常关闭
		if (readArticle.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(readArticle.status));
			return;
		}
		
		// Fail and Quit log a failed stage; only Win adds the reply's integral as score and logs
		// completion. Any other result value does neither but is still stored below.
		if (readArticle.fightResult == (int)GameFightResult.Fail || readArticle.fightResult == (int)GameFightResult.Quit)
		{
			SDKLogData.StageFailed(readArticle.dunModelId, SDKLogStageType.Channel);
		}
		else if (readArticle.fightResult == (int)GameFightResult.Win)
		{
			GlobalData.BigSailVO.AddScore(readArticle.dunModelId, readArticle.integral);
			
			SDKLogData.StageCompleted(readArticle.dunModelId, SDKLogStageType.Channel);
		}
		
		// The shared fightResult object is updated in place, so any holder of it sees the new
		// state, score and city.
		BigSailFightResult result = GlobalData.BigSailVO.fightResult;
		result.state = readArticle.fightResult;
		result.score = readArticle.integral;
		result.cityId = readArticle.dunModelId;
		
		// Set after the result fields and before the broadcasts, so listeners checking the flag
		// find the stored result.
		GlobalData.BigSailVO.GotFightResult = true;
		
		Messenger.Broadcast("BigSailEvent_FightResult");
		
		Messenger.Broadcast("BigSailEvent_NetUpdateInfo");
	}
	
	/// <summary>
	/// On success nothing is stored and no event is broadcast; only a failure has a visible effect.
	/// </summary>
	private void GC_GC_CHANNEL_SWEEP(object obj)
	{
		C2051_GC_CHANNEL_SWEEP readArticle = (C2051_GC_CHANNEL_SWEEP)obj;
		
		//模块是否正常关闭
		if (readArticle.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(readArticle.status));
			return;
		}
	}
	
	private void GC_CHANNEL_SWEEP_DETAIL(object obj)
	{
		C2051_GC_CHANNEL_SWEEP_DETAIL readArticle = (C2051_GC_CHANNEL_SWEEP_DETAIL)obj;
		
		//模块是否正常关闭
		if (readArticle.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(readArticle.status));
			return;
		}
		
		// Both collections are emptied first so each reply fully replaces the last; otherwise Add
		// would throw on a city key already present.
		GlobalData.CitySystemVo.TotalSweepVo.Clear();
		GlobalData.CitySystemVo.SweepDictionary.Clear();

		int length = readArticle.sweepList.Length;
		for(int i = 0; i < length ; i++)
		{
			// City ids follow list position starting at 1, e.g. the third entry becomes city 3.
			byte cityId = (byte)(i + 1);
			listSweep sweepData = readArticle.sweepList[i];
			CitySystemSweepVo vo = new CitySystemSweepVo();
			// Every entry also receives the shared TotalSweepVo that was cleared above.
			vo.SetData(sweepData, GlobalData.CitySystemVo.TotalSweepVo, cityId);
			
			GlobalData.CitySystemVo.SweepDictionary.Add(cityId, vo);
		}
		
		// With the BigSail panel open, the result panel is opened with it as parent and gets a
		// confirm callback; otherwise it opens without a parent or callback.
		BigSailPanel window_one = WindowStack.Instance.GetWindow(WindowResId.BigSailPanel) as BigSailPanel;
		
		if(window_one != null)
		{
			var panel =  WindowStack.Instance.OpenWindow(WindowResId.SweepResultPanel, window_one, false) as SweepResultPanel;
			
			panel.SetCertainCallback(OnCertainCallback);
			panel.Show(2);
		}
		else
		{
			var panel =  WindowStack.Instance.OpenWindow(WindowResId.SweepResultPanel, null, false) as SweepResultPanel;
			
			panel.Show(2);
		}
	}
	
	/// <summary>
	/// The panel is looked up again at confirm time; if it has closed in the meantime, no award
	/// panel opens.
	/// </summary>
	void OnCertainCallback ()
	{
		BigSailPanel window_one = WindowStack.Instance.GetWindow(WindowResId.BigSailPanel) as BigSailPanel;
		
		if(window_one != null)
		{
			WindowStack.Instance.OpenWindow(WindowResId.SweepAwardPanel, window_one, false);
		}
	}
	
	private void GC_CHANNEL_BUY(object obj)
	{
		C2051_GC_CHANNEL_BUY readArticle = (C2051_GC_CHANNEL_BUY)obj;
		
		//模块是否正常关闭
		if (readArticle.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(readArticle.status));
			return;
		}
		
		// The success message goes through the same tooltip call used for errors.
		ApplicationGlobal.tooltip.TooltipErrorMessage (LS.Str ("bigsail_goumaicg"));
	}
	
	private void GC_CHANNEL_DATA(object obj)
	{
		C2051_GC_CHANNEL_DATA readArticle = (C2051_GC_CHANNEL_DATA)obj;
		
		//模块是否正常关闭
		if (readArticle.status != (int)Respond.Success)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(readArticle.status));
			return;
		}
		
		GlobalData.BigSailVO.curBuyCount = readArticle.buyTimes;
		
		GlobalData.BigSailVO.leftCount = readArticle.fightTimes;
		
		GlobalData.BigSailVO.maxCount = readArticle.limitFightTimes;

		GlobalData.BigSailVO.MaxConquer = readArticle.limitSweepIntegral;
		
		// Marks the counts as loaded; it is set only after all four values are written.
		GlobalData.BigSailVO.GotCountInfo = true;
		
		Messenger.Broadcast("BigSailEvent_UpdateCount");
	}
	
	public void CG_CHANNEL()
	{
		var request = new C2051_CG_CHANNEL_1001();
		
		NetService.Send(request);
	}
	
	public void CG_CHANNEL_FIGHT(int id)
	{
		// Cleared before sending so that a result from an earlier fight is not read as this
		// fight's.
		GlobalData.BigSailVO.GotFightResult = false;
		
		GlobalData.BigSailVO.lastFightId = id;
		
		var request = new C2051_CG_CHANNEL_FIGHT_1003();
		
		request.dunModelId = id;
		
		SDKLogData.StageStart(id, SDKLogStageType.Channel);
		
		NetService.Send(request);
	}

	public void CG_CHANNEL_SWEEP(int id,int count)
	{
		var request = new C2051_CG_CHANNEL_SWEEP_1007();
		
		// The chosen fort is recorded before sending, and count is cast to short for the request.
		GlobalData.BigSailVO.selectFortId = id;
		
		request.dunModelId = id;
		request.times = (short)count;
		
		NetService.Send(request);
	}
	
	public void CG_CHANNEL_BUY()
	{
		var request = new C2051_CG_CHANNEL_BUY_1010();
		
		NetService.Send(request);
	}
}
