using UnityEngine;

/// <summary>
/// The join-request badge on a guild button: its "RedPoint" child shows while the guild has requests
/// and the player is leader or vice leader; refreshed on GC_GANG_ACCEPT_RED_DOT.
/// </summary>
public class RedTipsGang : MonoBehaviour
{
	GameObject redPoint;

	void Start()
	{
		Transform dot = transform.Find("RedPoint");
		redPoint = dot != null ? dot.gameObject : null;
		Messenger.AddListener(GangEvent.GC_GANG_ACCEPT_RED_DOT.ToString(), Refresh);
		Refresh();
	}

	void OnDestroy()
	{
		Messenger.RemoveListener(GangEvent.GC_GANG_ACCEPT_RED_DOT.ToString(), Refresh);
	}

	void Refresh()
	{
		GangMyVo gang = GlobalData.GangDataMng.GetGangInfo();
		bool show = GlobalData.GangDataMng.HasGang() && gang.HasApply && gang.Job >= (int)GangJob.CADRE;
		if (redPoint != null)
		{
			redPoint.SetActive(show);
		}
	}
}
