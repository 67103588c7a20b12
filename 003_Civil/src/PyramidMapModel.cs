/// <summary>
/// The pyramid's requests and replies: the map (PyramidMapEvent.ON_RECV_PYRAMID_DATA), a challenge and its
/// result and an opened chest (ON_RECV_PYRAMID_CHEST) go into GlobalData.PyramidDataManager; a refused
/// reply only shows its error.
/// </summary>
public class PyramidMapModel
{
	public static readonly PyramidMapModel Instance = new PyramidMapModel();

	private PyramidMapModel()
	{
		NetService.Add(C2059_GC_PYRAMID_SYSTEM.CmdKey, GC_PYRAMID_SYSTEM);
		NetService.Add(C2059_GC_PYRAMID_DUN.CmdKey, GC_PYRAMID_DUN);
		NetService.Add(C2059_GC_PYRAMID_DUN_RESULT.CmdKey, GC_PYRAMID_DUN_RESULT);
		NetService.Add(C2059_GC_PYRAMID_CHEST.CmdKey, GC_PYRAMID_CHEST);
	}

	private void GC_PYRAMID_SYSTEM(object obj)
	{
		C2059_GC_PYRAMID_SYSTEM data = (C2059_GC_PYRAMID_SYSTEM)obj;
		if (ErrorInfo.Refused(data.status)) return;
		GlobalData.PyramidDataManager.SetDataPyramid(data);
		Messenger.Broadcast(PyramidMapEvent.ON_RECV_PYRAMID_DATA.ToString());
	}

	/// <summary>The challenge's reply: a refusal shows its error; the battle comes with the server's fight init.</summary>
	private void GC_PYRAMID_DUN(object obj)
	{
		ErrorInfo.Refused(((C2059_GC_PYRAMID_DUN)obj).status);
	}

	private void GC_PYRAMID_DUN_RESULT(object obj)
	{
		C2059_GC_PYRAMID_DUN_RESULT data = (C2059_GC_PYRAMID_DUN_RESULT)obj;
		if (ErrorInfo.Refused(data.status)) return;
		GlobalData.PyramidDataManager.SetDataResult(data);
	}

	private void GC_PYRAMID_CHEST(object obj)
	{
		C2059_GC_PYRAMID_CHEST data = (C2059_GC_PYRAMID_CHEST)obj;
		if (ErrorInfo.Refused(data.status)) return;
		GlobalData.PyramidDataManager.SetDataBox(data);
		Messenger.Broadcast(PyramidMapEvent.ON_RECV_PYRAMID_CHEST.ToString());
	}

	public void CG_PYRAMID_SYSTEM()
	{
		NetService.Send(new C2059_CG_PYRAMID_SYSTEM_1001());
	}

	public void CG_PYRAMID_DUN(int modelId)
	{
		NetService.Send(new C2059_CG_PYRAMID_DUN_1003 { modelId = modelId });
	}

	public void CG_PYRAMID_CHEST(int index)
	{
		NetService.Send(new C2059_CG_PYRAMID_CHEST_1005 { index = index });
	}
}
