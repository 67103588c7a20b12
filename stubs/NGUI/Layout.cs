// Small replacement of the NGUI toolkit, written from the game's callers: grids and tables that place
// their children, scroll views, spring motion and drag and drop (see Events.cs for UICamera.Drag).
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UIGrid : MonoBehaviour
{
	public enum Arrangement { Horizontal, Vertical }
	public enum Sorting { None, Alphabetic }

	public Arrangement arrangement = Arrangement.Horizontal;
	public Sorting sorting = Sorting.None;
	public UIWidget.Pivot pivot = UIWidget.Pivot.TopLeft;
	// Cells in a row (Horizontal) or column (Vertical) before the next one starts; 0 for no limit.
	public int maxPerLine;
	public float cellWidth = 200f;
	public float cellHeight = 200f;
	public bool hideInactive = true;
	public bool repositionNow;

	void Start() { Reposition(); }

	void LateUpdate()
	{
		if (!repositionNow) return;
		repositionNow = false;
		Reposition();
	}

	public List<Transform> GetChildList()
	{
		List<Transform> list = new List<Transform>();
		foreach (Transform t in transform)
			if (!hideInactive || t.gameObject.activeSelf) list.Add(t);
		if (sorting == Sorting.Alphabetic) list.Sort((a, b) => string.CompareOrdinal(a.name, b.name));
		return list;
	}

	public void Reposition()
	{
		List<Transform> list = GetChildList();
		int x = 0, y = 0, maxX = 0, maxY = 0;
		foreach (Transform t in list)
		{
			int col = arrangement == Arrangement.Horizontal ? x : y;
			int row = arrangement == Arrangement.Horizontal ? y : x;
			t.localPosition = new Vector3(cellWidth * col, -cellHeight * row, t.localPosition.z);
			maxX = Mathf.Max(maxX, col);
			maxY = Mathf.Max(maxY, row);
			if (++x >= maxPerLine && maxPerLine > 0) { x = 0; ++y; }
		}
		Vector2 f = UIWidget.PivotFraction(pivot);
		Vector3 shift = new Vector3(-f.x * maxX * cellWidth, f.y * maxY * cellHeight, 0f);
		if (shift != Vector3.zero) foreach (Transform t in list) t.localPosition += shift;
	}

	// Takes the child out of the grid (it is about to be destroyed) and places the rest.
	public bool RemoveChild(Transform t)
	{
		if (t == null || t.parent != transform) return false;
		t.parent = null;
		Reposition();
		return true;
	}
}

// Lays its children out in rows of `columns` (0: one row), each child taking the size of its widgets.
public partial class UITable : MonoBehaviour
{
	public int columns;
	public Vector2 padding;
	public bool hideInactive = true;

	public void Reposition()
	{
		int col = 0;
		float x = 0f, y = 0f, rowHeight = 0f;
		foreach (Transform t in transform)
		{
			if (hideInactive && !t.gameObject.activeSelf) continue;
			Bounds b = NGUITools.CalculateBounds(t, t);
			t.localPosition = new Vector3(x - b.min.x + padding.x, y - b.max.y - padding.y, t.localPosition.z);
			x += b.size.x + padding.x * 2f;
			rowHeight = Mathf.Max(rowHeight, b.size.y + padding.y * 2f);
			if (columns > 0 && ++col >= columns) { col = 0; x = 0f; y -= rowHeight; rowHeight = 0f; }
		}
	}
}

// Scrolling moves the view's transform and shifts its panel's clip offset the other way.
public partial class UIScrollView : MonoBehaviour
{
	public delegate void OnDragNotification();

	public OnDragNotification onDragStarted;
	public OnDragNotification onStoppedMoving;
	Vector3 mStartPos;
	bool mStartSet;

	public Bounds bounds { get { return NGUITools.CalculateBounds(transform, transform); } }

	void KeepStart()
	{
		if (mStartSet) return;
		mStartSet = true;
		mStartPos = transform.localPosition;
	}

	public void MoveRelative(Vector3 relative)
	{
		KeepStart();
		transform.localPosition += relative;
		UIPanel panel = GetComponent<UIPanel>();
		if (panel != null) panel.clipOffset -= new Vector2(relative.x, relative.y);
	}

	// Back to where the content was first shown.
	public void ResetPosition()
	{
		KeepStart();
		MoveRelative(mStartPos - transform.localPosition);
	}

	// No scroll bars to update.
	public void UpdatePosition() { }

	void OnDragStart() { if (onDragStarted != null) onDragStarted(); }
}

// Eases the object (a scroll view: its content) towards a local position, then stops.
public class SpringPanel : MonoBehaviour
{
	public Vector3 target;
	public float strength = 10f;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.AddMissingComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 before = transform.localPosition;
		Vector3 after = Vector3.Lerp(before, target, Mathf.Clamp01(strength * Time.deltaTime));
		bool done = (after - target).sqrMagnitude < 0.01f;
		if (done) after = target;
		UIScrollView sv = GetComponent<UIScrollView>();
		if (sv != null) sv.MoveRelative(after - before);
		else transform.localPosition = after;
		if (!done) return;
		enabled = false;
		if (sv != null && sv.onStoppedMoving != null) sv.onStoppedMoving();
	}
}

public class SpringPosition : MonoBehaviour
{
}

public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
}

public class UIDragObject : MonoBehaviour
{
	public enum DragEffect { None, Momentum, MomentumAndSpring }

	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public float momentumAmount = 35f;
	public bool restrictWithinPanel;
}

public class UIDraggableCamera : MonoBehaviour
{
}

public class UIDragCamera : MonoBehaviour
{
	public UIDraggableCamera draggableCamera;
}

public class UIDragDropContainer : MonoBehaviour
{
	public Transform reparentTarget;
}

// While it is enabled, dragged items are moved under this object.
public class UIDragDropRoot : MonoBehaviour
{
	public static Transform root;

	void OnEnable() { root = transform; }
	void OnDisable() { if (root == transform) root = null; }
}

// A draggable item: OnDragStart starts the drag, OnDragEnd drops it on UICamera.hoveredObject.
public partial class UIDragDropItem : MonoBehaviour
{
	public bool cloneOnDrag;

	protected Transform mTrans;
	protected Transform mParent;
	protected Collider mCollider;
	protected Collider2D mCollider2D;
	protected UIButton mButton;
	protected UIRoot mRoot;
	protected UIDragScrollView mDragScrollView;
	protected int mTouchID = int.MinValue;
	protected bool mDragging;

	protected virtual void Start()
	{
		mTrans = transform;
		mCollider = GetComponent<Collider>();
		mCollider2D = GetComponent<Collider2D>();
		mButton = GetComponent<UIButton>();
		mDragScrollView = GetComponent<UIDragScrollView>();
	}

	void OnDragStart() { if (enabled) StartDragging(); }

	void OnDragEnd()
	{
		if (!mDragging) return;
		mDragging = false;
		OnDragDropRelease(UICamera.hoveredObject);
	}

	protected virtual void StartDragging()
	{
		if (mDragging) return;
		mDragging = true;
		OnDragDropStart();
	}

	protected virtual void OnDragDropStart()
	{
		mParent = mTrans.parent;
		if (UIDragDropRoot.root != null) mTrans.parent = UIDragDropRoot.root;
	}

	// Dropped on a container: moves under it (or its reparentTarget); otherwise back to where it was.
	protected virtual void OnDragDropRelease(GameObject surface)
	{
		UIDragDropContainer container = surface ? NGUITools.FindInParents<UIDragDropContainer>(surface) : null;
		if (container != null) mTrans.parent = container.reparentTarget != null ? container.reparentTarget : container.transform;
		else mTrans.parent = mParent;
		OnDragDropEnd();
	}

	protected virtual void OnDragDropEnd() { }

	protected IEnumerator EnableDragScrollView()
	{
		yield return new WaitForEndOfFrame();
		if (mDragScrollView != null) mDragScrollView.enabled = true;
	}
}
