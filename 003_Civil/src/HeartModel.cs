/*
 * Keeps the connection alive and estimates server time: Start sends a heartbeat at once and then
 * on a repeating timer, and each reply may reset TimeManager's server clock.
 */
using System;
using Proto;
using Telnefen.Core.Base;
using UnityEngine;
using ND.Hotfix;

public class HeartModel
{
	public HeartModel()
	{
	}
    public static readonly HeartModel Instance = new HeartModel();
    public void Init()
    {
		NetService.Add(20010132, GC_CONN_HEART);
	}

	TimerTask heartTask;
	long heartCount = 0;
	public void Start()
	{
		if(heartTask == null || heartTask.IsFinish)
		{
			heartTask = TimerTaskManager.Instance.RegisterLoop(sendHeart , 3);
			sendHeart();
			heartCount = 0;
		}
	}

	public void Stop()
	{
		TimerTaskManager.Instance.UnRegister(heartTask);
	}

	private void sendHeart()
	{
		C2001_CG_CONN_HEART_131 sendMessage = new C2001_CG_CONN_HEART_131();
		sendMessage.delayTime = (Int64)(Time.time * 1000);
        NetService.Send(sendMessage);
	}
	
    private void GC_CONN_HEART(object val)
    {
        C2001_GC_CONN_HEART info = val as C2001_GC_CONN_HEART;
		heartCount ++;
		Int64 clientTime = (Int64)(Time.time * 1000);
		// Only the first reply, or one whose round trip is under 200 ms, updates the clock; e.g.
		// sent at 10000 ms, received at 10150 with server time 50000, the clock becomes 50000 +
		// 150 / 2 = 50075.
		if(heartCount <= 1 || (clientTime - info.clientTime) < 200 )
		{
			TimeManager.Instance.ServerTimeNow = (Int64)(info.serverTime + (clientTime - info.clientTime) / 2); 
		}
    }
}
