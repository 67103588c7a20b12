using UnityEngine;

/// <summary>
/// A screen that WindowStack opens: made inactive from its view, then Initialize, then Show (which activates it,
/// so Awake and OnEnable find the references Initialize set). Close hides it, takes it off the stack and
/// destroys it at once, so Dispose (from OnDestroy) removes its listeners before Close returns.
/// </summary>
public class WindowBase : ScriptBehaviour
{
	public WindowRes windowRes;
	public WindowBase ParentWindow;
	protected Transform trans;
	private bool disposed;

	internal void Open(WindowRes res, WindowBase parent)
	{
		windowRes = res;
		ParentWindow = parent;
		trans = transform;
		// Initialize runs in a live window, as in Unity: scripts it puts on children wake at once; the
		// window's own OnEnable waits until Initialize is done.
		enabled = false;
		gameObject.SetActive(true);
		Initialize();
		enabled = true;
		Show();
	}

	internal void SetShown(bool shown)
	{
		if (shown) Show(); else Hide();
	}

	protected virtual void Initialize() { }

	protected virtual void Show()
	{
		gameObject.SetActive(true);
	}

	protected virtual void Hide()
	{
		gameObject.SetActive(false);
	}

	protected virtual void Dispose() { }

	/// <summary>The screen has laid out its content.</summary>
	protected virtual void AfterComplete() { }

	public void Close()
	{
		if (this == null || disposed) return;
		Hide();
		Object.DestroyImmediate(gameObject);
		OnDestroy();
	}

	protected void Close(GameObject go)
	{
		Close();
	}

	protected override void OnDestroy()
	{
		base.OnDestroy();
		if (disposed) return;
		disposed = true;
		WindowStack.Instance.Remove(this);
		Dispose();
	}
}

public class DomamolDialogBase : WindowBase
{
}

/// <summary>The generic dialog; allowMaskClick lets a click on its mask (the dialog's root) reach OnClick, or close the dialog where none is set.</summary>
public class JallavanDialogBase : DomamolDialogBase
{
	public bool allowMaskClick;
	public UIEventListener.VoidDelegate OnClick;

	protected override void Initialize()
	{
		UIEventListener.Get(gameObject).onClick = go => { if (allowMaskClick) { if (OnClick != null) OnClick(go); else Close(); } };
	}
}
