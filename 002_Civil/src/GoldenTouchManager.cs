/// <summary>
/// The golden touch state (GlobalData.GoldenTouchMng): the last main-info reply, how many uses
/// succeeded since it and the last use's reply.
/// </summary>
public class GoldenTouchManager
{
	public C2034_GC_GOLDENTOUCH_MAIN MainInfo;
	public int UseCount;
	public C2034_GC_GOLDENTOUCH_USE UseInfo;

	public void OnGoldenTouchMain(C2034_GC_GOLDENTOUCH_MAIN msg)
	{
		MainInfo = msg;
		UseCount = 0;
	}

	public void OnGoldenTouchUse(C2034_GC_GOLDENTOUCH_USE msg)
	{
		UseCount++;
		UseInfo = msg;
	}
}
