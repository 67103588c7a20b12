/*
 * Turns the server's join and leave replies for the main map into ENTER_BIGMAP and LEAVE_BIGMAP
 * broadcasts once Init has registered the handlers.
 */
using UnityEngine;

public class BigMapModel
{
	
	public static readonly BigMapModel Instance = new BigMapModel();
	
	private BigMapModel() {}
	
	public void Init()
	{
		NetService.Add(20146602, new ProtocolAction(GC_MAINMAP_JOIN));
		NetService.Add(20146612, new ProtocolAction(GC_MAINMAP_LEAVE));
	}
	
	//进入大地图返回
	private void GC_MAINMAP_JOIN(object obj)
	{
		Debug.Log ("GC_MAINMAP_JOIN:进入大地图返回");
		Messenger.Broadcast(BigMapEvent.ENTER_BIGMAP.ToString());
	}
	
	//离开大地图返回
	private void GC_MAINMAP_LEAVE(object obj)
	{
		Messenger.Broadcast(BigMapEvent.LEAVE_BIGMAP.ToString());
	}
	
	/// <summary>
	/// 离开大地图请求
	/// </summary>
	public void CG_MAINMAP_LEAVE()
	{
		// Sends nothing to the server; it only raises the same LEAVE_BIGMAP event that the leave
		// reply raises.
		Messenger.Broadcast(BigMapEvent.LEAVE_BIGMAP.ToString());
	}
	
}
