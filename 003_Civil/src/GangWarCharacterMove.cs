using UnityEngine;

/// <summary>
/// Walks the player's figure on the war map. Positions are the map points' (GlobalData.GangDataMng
/// .MapInfo, by map id); the state is the sync info's characterInfo. SetMove starts a walk to a map id,
/// OnUpdate (called by the map each frame) advances it and, on arrival, makes it the current point.
/// </summary>
public class GangWarCharacterMove : MonoBehaviour
{
	/// <summary>Map units walked per second.</summary>
	public float speed = 200f;
	GangWarMap map;

	static GangWarCharacterInfo Info
	{
		get { return GlobalData.GangDataMng.gangWarInfo.characterInfo; }
	}

	static Vector3 PositionOf(int loc)
	{
		var points = GlobalData.GangDataMng.MapInfo.points;
		return loc >= 0 && loc < points.Count ? new Vector3(points[loc].x, points[loc].y, 0f) : Vector3.zero;
	}

	public void SetMap(GangWarMap map)
	{
		this.map = map;
	}

	public void SetLoc()
	{
		EnterIdle();
		transform.localPosition = PositionOf(Info.curLoc);
	}

	public void RefreshLoc()
	{
		if (Info.state == GangWarMoveState.Idle)
		{
			transform.localPosition = PositionOf(Info.curLoc);
		}
	}

	public void MoveToFuhuodian(int index)
	{
		SetMove(index);
	}

	public void SetMove(int destPoint)
	{
		Info.desPoint = destPoint;
		Info.nextLoc = destPoint;
		Info.state = GangWarMoveState.Moving;
	}

	/// <summary>
	/// Halts a walk where it is; true when the figure already stands on its current point.
	/// </summary>
	public bool Stop()
	{
		bool standing = Info.state == GangWarMoveState.Idle || transform.localPosition == PositionOf(Info.curLoc);
		Info.ResetDesPoint();
		return standing;
	}

	public void EnterIdle()
	{
		Info.state = GangWarMoveState.Idle;
		Info.ResetDesPoint();
	}

	public void OnUpdate()
	{
		if (Info.state != GangWarMoveState.Moving)
		{
			return;
		}
		Vector3 target = PositionOf(Info.nextLoc);
		transform.localPosition = Vector3.MoveTowards(transform.localPosition, target, speed * Time.deltaTime);
		if (transform.localPosition == target)
		{
			Info.curLoc = Info.nextLoc;
			EnterIdle();
		}
	}
}
