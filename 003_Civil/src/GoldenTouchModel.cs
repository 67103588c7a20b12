/*
 * Client side of the golden touch exchange: Init registers the two reply handlers, the CG_ methods
 * send requests, and each reply updates GlobalData.GoldenTouchMng before broadcasting a
 * GoldenTouchEvent. A failed main-info reply is shown as an error tooltip, while a failed use
 * reply is broadcast with its status so listeners decide how to report it.
 */
using Proto;
using Telnefen.Core.Base;
using ND.Hotfix;

public class GoldenTouchModel
{
	private GoldenTouchModel()
	{
	}

	public static readonly GoldenTouchModel Instance = new GoldenTouchModel();
	public void Init()
	{
		NetService.Add(20346571, GC_GOLDENTOUCH_MAIN);
		NetService.Add(20346573, GC_GOLDENTOUCH_USE);
	}

	private void GC_GOLDENTOUCH_MAIN(object obj) 
	{
		C2034_GC_GOLDENTOUCH_MAIN msg = obj as C2034_GC_GOLDENTOUCH_MAIN;
		short status = msg.status;
		if(status!=0){
			ApplicationGlobal.tooltip.TooltipErrorMessage(ErrorInfo.GetInfo(status));
			return;
		}
		GlobalData.GoldenTouchMng.OnGoldenTouchMain(msg);
		Messenger.Broadcast(GoldenTouchEvent.GoldenTouch_Init.ToString());
	}

	private void GC_GOLDENTOUCH_USE(object obj) 
	{
		C2034_GC_GOLDENTOUCH_USE msg = obj as C2034_GC_GOLDENTOUCH_USE;
		short status = msg.status;
		if(status!=0){
			Messenger.Broadcast((GoldenTouchEvent.GoldenTouch_UseFail).ToString() , status);
			return;
		}
		GlobalData.GoldenTouchMng.OnGoldenTouchUse(msg);
		Messenger.Broadcast(GoldenTouchEvent.GoldenTouch_Use.ToString());
	}
	
	/// <summary>
	/// useType goes into the request's type byte unchanged.
	/// </summary>
	public void CG_GOLDENTOUCH_USE(byte useType)
	{
		C2034_CG_GOLDENTOUCH_USE_6572 msg = new C2034_CG_GOLDENTOUCH_USE_6572();
		msg.type = useType;
		NetService.Send(msg);
	}
	
	public void CG_GOLDENTOUCH_MAIN()
	{
		C2034_CG_GOLDENTOUCH_MAIN_6570 msg = new C2034_CG_GOLDENTOUCH_MAIN_6570();
		NetService.Send(msg);
	}

}
