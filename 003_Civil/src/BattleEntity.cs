using System.Collections.Generic;
using UnityEngine;
using Civil.Const;
using Civil.Modules.Battle.VO;
using Evrerix.Entity;

namespace Evrerix.Entity
{
	/// <summary>
	/// What attack shapes need of a unit: where it is, how big, its life, and who stands with or against it.
	/// </summary>
	public interface IEntityBase
	{
		Vector3 GetPosition();
		float BodyRadius();
		int CurHp();
		int MaxHp();
		List<IEntityBase> FindAllList();
		List<IEntityBase> FindOurList();
		List<IEntityBase> FindEnemyList();
	}
}

/// <summary>
/// A unit that takes cells on the map: its data, its bounds in the scene's quad tree.
/// </summary>
public class BlockObj : CSharpQuadTree.IQuadObject
{
	private CSharpQuadTree.QuadTree<CSharpQuadTree.IQuadObject> tree;

	private Rect bounds;

	public BlockObj(EntityVO vo) { }

	public virtual Rect Bounds { get { return bounds; } }

	/// <summary>Puts the unit's 1x1 bounds (what the quad tree finds it by) at map point (x, y).</summary>
	public void UpdateBounds(float x, float y)
	{
		bounds = new Rect(x - 0.5f, y - 0.5f, 1, 1);
	}

	public void SetQT(CSharpQuadTree.QuadTree<CSharpQuadTree.IQuadObject> qt)
	{
		tree = qt;
		if (tree != null) tree.Insert(this);
	}

	public virtual void Dispose(bool gc = false)
	{
		if (tree != null) tree.Remove(this);
		tree = null;
	}
}

/// <summary>
/// What the screen was touched on: UI, a unit, the map, or nothing usable.
/// </summary>
public enum BatteleScreenOperateType
{
	Fail, UI, Troop, Map, All,
}

/// <summary>
/// A card or skill being dragged: whether it is outside its slot (and so is being cast).
/// </summary>
public interface ICheckOutArea
{
	bool CheckOutArea();
}

/// <summary>
/// How a unit died.
/// </summary>
public enum DeadType
{
	Normal, Killed, Removed,
}

public enum ControlMode
{
	manual = 1, auto = 2,
}

/// <summary>
/// The control modes set on a unit.
/// </summary>
public class ControlState
{
	private int modes;
	public bool Has(ControlMode mode) { return (modes & (int)mode) != 0; }
	public void Add(ControlMode mode) { modes |= (int)mode; }
	public void Remove(ControlMode mode) { modes &= ~(int)mode; }
}

/// <summary>
/// A grid cell of the battle map.
/// </summary>
public class Node
{
	public int x;
	public int y;
	public bool walkable = true;
}

/// <summary>
/// An enemy's card or commander skill, queued for the enemy strip of the battle HUD.
/// </summary>
public class EnemyActionVO
{
	public EnemyActionType ActionType;
	public Civil.Data.Card.CardVO cardVO;
	public GeneralSkillDataVO skillVO;
}

/// <summary>
/// A projectile's flight to a point; OnFinishDelegate is called on arrival.
/// </summary>
public abstract class BasicTrack : MonoBehaviour
{
	public delegate void TrackFinishDelegate(BasicTrack track);
	public TrackFinishDelegate OnFinishDelegate;
	public string subsequentEffect;
	public Vector3 to;
	public abstract void Init(Vector3 target, float check = 1.0f, float sp = 20);
}

/// <summary>
/// A cubic Bezier curve.
/// </summary>
public class Bezier
{
	public Vector3 p0, p1, p2, p3;

	public Bezier(Vector3 v0, Vector3 v1, Vector3 v2, Vector3 v3)
	{
		p0 = v0; p1 = v1; p2 = v2; p3 = v3;
	}

	public Vector3 GetPointAtTime(float t)
	{
		float u = 1 - t;
		return p0 * (u * u * u) + p1 * (3 * u * u * t) + p2 * (3 * u * t * t) + p3 * (t * t * t);
	}
}

/// <summary>
/// A track that arcs from `from` to the target over a control point raised by `difference`.
/// </summary>
public class BezierTrack : BasicTrack
{
	public Vector3 from;
	public Vector3 difference = new Vector3(0, 10, 0);
	public System.Action OnFinshCallBack;
	private float t, speed;
	private Bezier curve;

	public override void Init(Vector3 target, float check = 1.0f, float sp = 20)
	{
		to = target;
		speed = sp;
		t = 0;
		Vector3 mid = (from + to) * 0.5f + difference;
		curve = new Bezier(from, mid, mid, to);
	}

	/// <summary>From start to target over the raised mid point, in time seconds (world positions).</summary>
	public void Init(Vector3 start, Vector3 target, Vector3 raise, float time, bool local)
	{
		from = start;
		difference = raise;
		Init(target, 1, Mathf.Max(Vector3.Distance(start, target), 0.01f) / time);
	}

	void Update()
	{
		if (curve == null) return;
		float len = Mathf.Max(Vector3.Distance(from, to), 0.01f);
		t = Mathf.Min(1, t + Time.deltaTime * speed / len);
		transform.position = curve.GetPointAtTime(t);
		if (t < 1) return;
		curve = null;
		if (OnFinshCallBack != null) OnFinshCallBack();
		if (OnFinishDelegate != null) OnFinishDelegate(this);
	}
}
