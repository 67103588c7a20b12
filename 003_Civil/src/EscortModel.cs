/*
 * Relays escort messages between the server and the client. Init registers one handler per
 * incoming message id with NetService, and the public CG_ methods build and send the matching
 * requests. Each handler casts its payload to the expected message type. If the status is not
 * success, it shows a localized error tooltip and stops. Otherwise it writes the result into
 * GlobalData.EscortManager or the city sweep data and broadcasts an EscortEvent so that open
 * panels can refresh.
 */
using UnityEngine;
using Engine.Network;
using Civil.Logic.Guide.Step;
using Civil.Logic.Guide.Goal;
using Civil.Logic.Guide;
using Engine.Utility;
using Civil.Logic.Defination;


public class EscortModel
{
    /// <summary>
    /// The constructor is private, so the only instance is the static Instance below.
    /// </summary>
    private EscortModel()
    {

    }

    public static readonly EscortModel Instance = new EscortModel();

    public void Init()
    {
        NetService.Add(20611002, GC_ESCORT_SYSTEM);
		NetService.Add(20611004, GC_ESCORT_DUN);
		NetService.Add(20611005, GC_ESCORT_DUN_RESULT);
		NetService.Add(20611008, GC_ESCORT_SWEEP);
    }

    private void GC_ESCORT_SYSTEM(object obj)
    {
		C2061_GC_ESCORT_SYSTEM data = (C2061_GC_ESCORT_SYSTEM)obj;
		if(data.status != (int)StatusId.sucess)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		GlobalData.EscortManager.SetEscortData(data);
		Messenger.Broadcast (EscortEvent.SetEscortPanel.ToString ());
	}

	private void GC_ESCORT_DUN(object obj)
    {
		C2061_GC_ESCORT_DUN data = (C2061_GC_ESCORT_DUN)obj;
		if(data.status != (int)StatusId.sucess)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
	}

	private void GC_ESCORT_DUN_RESULT(object obj)
    {
		C2061_GC_ESCORT_DUN_RESULT data = (C2061_GC_ESCORT_DUN_RESULT)obj;
		if(data.status != (int)StatusId.sucess)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		GlobalData.EscortManager.SetEscortResult(data);
		Messenger.Broadcast (EscortEvent.SetEscortResultPanel.ToString ());

	}

	private void GC_ESCORT_SWEEP(object obj)
    {
		C2061_GC_ESCORT_SWEEP data = (C2061_GC_ESCORT_SWEEP)obj;
		if(data.status != (int)StatusId.sucess)
		{
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(data.status));
			return;
		}
		// The user, free and cooldown counters are taken straight from the reply and replace the
		// previous values.
		GlobalData.EscortManager.userTimes = data.times;
		GlobalData.EscortManager.freeTimes = data.freeTimes;
		GlobalData.EscortManager.cdTimes = data.cdTime;
		// Both sweep containers are emptied before being rebuilt, so entries from an earlier sweep
		// never mix with this one.
		GlobalData.CitySystemVo.TotalSweepVo.Clear();
		GlobalData.CitySystemVo.SweepDictionary.Clear();
		for(int i = 0; i < data.sweepList.Length; i++)
		{
			// Positions are 1-based. For example, a sweepList of three entries is keyed 1, 2 and
			// 3.
			byte position = (byte)(i +1);
			CitySystemSweepVo sweepVo = new CitySystemSweepVo();
			// Each entry is given the shared TotalSweepVo together with its own data and position.
			sweepVo.SetData(data.sweepList[i], GlobalData.CitySystemVo.TotalSweepVo, position);
			GlobalData.CitySystemVo.SweepDictionary.Add(position, sweepVo);
		}
		// The result window opens above the current top window. The as cast yields null if the
		// window is not a SweepResultPanel, which the check below guards against.
		SweepResultPanel sweepResultPanel = WindowStack.Instance.OpenWindow(WindowResId.SweepResultPanel,WindowStack.Instance.CurrentTopWindow,false)  as SweepResultPanel;
		if(sweepResultPanel != null)
		{
			sweepResultPanel.Show(3);
		}
		Messenger.Broadcast(EscortEvent.SetSweepResultPanel.ToString());

	}

	public void CG_ESCORT_SYSTEM()
    {
		C2061_CG_ESCORT_SYSTEM_1001 sendData = new C2061_CG_ESCORT_SYSTEM_1001();
		NetService.Send(sendData);

	}

	public void CG_ESCORT_DUN(int id)
    {
		// The caller's id is sent in the request's modelId field.
		C2061_CG_ESCORT_DUN_1003 sendData = new C2061_CG_ESCORT_DUN_1003();
		sendData.modelId = id;
		NetService.Send(sendData);

	}

	public void CG_ESCORT_SWEEP(int modelId)
    {
		C2061_CG_ESCORT_SWEEP_1007 sendData = new C2061_CG_ESCORT_SWEEP_1007();
		sendData.modelId = modelId;
		NetService.Send(sendData);
	}
}
