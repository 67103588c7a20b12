// Small replacement of the NGUI toolkit, written from the game's callers: input events.
// How a host (the stand-in for the touch screen) works the screen:
//   UICamera.Click(go)              press, release and click on go: OnPress(true), OnPress(false), OnClick;
//   UICamera.Type(go, text, submit) selects the UIInput on go, sets its value, sends OnSubmit if asked, deselects;
//   UICamera.Drag(go, surface)      drags go (a UIDragDropItem) and releases it over surface.
// The messages go through GameObject.SendMessage to every script on the object, as NGUI's UICamera does:
// UIEventListener, UIButton, UIToggle, UIInput and UIDragDropItem act on them. An inactive object, one whose
// collider is disabled, or one whose UIButton is not isEnabled takes no events.
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class EventDelegate
{
	public delegate void Callback();

	Callback mCallback;

	public EventDelegate(Callback call) { mCallback = call; }

	public void Execute() { if (mCallback != null) mCallback(); }

	public static void Execute(List<EventDelegate> list)
	{
		if (list == null) return;
		foreach (EventDelegate d in list.ToArray()) d.Execute();
	}

	// Adds the callback unless the list already holds it.
	public static EventDelegate Add(List<EventDelegate> list, Callback callback)
	{
		foreach (EventDelegate d in list) if (d.mCallback == callback) return d;
		EventDelegate ed = new EventDelegate(callback);
		list.Add(ed);
		return ed;
	}

	public static void Set(List<EventDelegate> list, Callback callback)
	{
		list.Clear();
		Add(list, callback);
	}
}

public partial class UICamera : MonoBehaviour
{
	public class MouseOrTouch
	{
		public Vector2 pos;
		public GameObject current;
		public GameObject pressed;
		public GameObject dragged;
	}

	public LayerMask eventReceiverMask = -1;

	public static MouseOrTouch currentTouch = new MouseOrTouch();
	public static int currentTouchID = -1;
	public static Vector2 lastTouchPosition;
	public static GameObject hoveredObject;

	public static void Notify(GameObject go, string funcName, object obj)
	{
		if (go != null && go.activeInHierarchy) go.SendMessage(funcName, obj, SendMessageOptions.DontRequireReceiver);
	}

	static bool TakesEvents(GameObject go)
	{
		if (go == null || !go.activeInHierarchy) return false;
		Collider c = go.GetComponent<Collider>();
		if (c != null && !c.enabled) return false;
		UIButton b = go.GetComponent<UIButton>();
		return b == null || b.mIsEnabled;
	}

	static void Touch(GameObject go)
	{
		currentTouch = new MouseOrTouch { pos = lastTouchPosition, current = go, pressed = go };
		hoveredObject = go;
	}

	public static bool Click(GameObject go)
	{
		if (!TakesEvents(go)) return false;
		Touch(go);
		Notify(go, "OnPress", true);
		Notify(go, "OnPress", false);
		Notify(go, "OnClick", null);
		return true;
	}

	public static bool Type(GameObject go, string text, bool submit)
	{
		if (!TakesEvents(go) || go.GetComponent<UIInput>() == null) return false;
		Touch(go);
		Notify(go, "OnSelect", true);
		go.GetComponent<UIInput>().value = text;
		if (submit) Notify(go, "OnSubmit", null);
		Notify(go, "OnSelect", false);
		return true;
	}

	public static bool Drag(GameObject go, GameObject surface)
	{
		if (!TakesEvents(go)) return false;
		Touch(go);
		currentTouch.dragged = go;
		Notify(go, "OnPress", true);
		Notify(go, "OnDragStart", null);
		// The item may hand the drag on to a clone of itself (UIDragDropItem.cloneOnDrag).
		GameObject dragged = currentTouch.dragged;
		currentTouch.current = surface;
		hoveredObject = surface;
		Notify(dragged, "OnDragEnd", null);
		Notify(go, "OnPress", false);
		return true;
	}
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);
	public delegate void BoolDelegate(GameObject go, bool state);

	public VoidDelegate onClick;
	public VoidDelegate onSubmit;
	public BoolDelegate onPress;

	void OnClick() { if (onClick != null) onClick(gameObject); }
	void OnSubmit() { if (onSubmit != null) onSubmit(gameObject); }
	void OnPress(bool isPressed) { if (onPress != null) onPress(gameObject, isPressed); }

	public static UIEventListener Get(GameObject go) { return go.AddMissingComponent<UIEventListener>(); }
}

public class UIButtonColor : UIWidgetContainer
{
	public enum State { Normal, Hover, Pressed, Disabled }

	public State state = State.Normal;

	public virtual void SetState(State state, bool instant) { this.state = state; }
}

public class UIButton : UIButtonColor
{
	public static UIButton current;

	public List<EventDelegate> onClick = new List<EventDelegate>();
	internal bool mIsEnabled = true;

	// A disabled button takes no events at all (as when NGUI turns its collider off).
	public bool isEnabled
	{
		get { return enabled && mIsEnabled; }
		set { mIsEnabled = value; SetState(value ? State.Normal : State.Disabled, true); }
	}

	void OnClick()
	{
		if (!isEnabled) return;
		current = this;
		EventDelegate.Execute(onClick);
		current = null;
	}
}

public class UIToggle : MonoBehaviour
{
	public static UIToggle current;

	// Toggles sharing a non-zero group are exclusive: turning one on turns the others off.
	public int group;
	public bool optionCanBeNone;
	public bool startsActive;
	public List<EventDelegate> onChange = new List<EventDelegate>();
	bool mValue, mSet;

	public bool value
	{
		get { return mSet ? mValue : startsActive; }
		set
		{
			bool old = this.value;
			mSet = true;
			mValue = value;
			if (old == value) return;
			if (value && group != 0)
				foreach (UIToggle t in FindObjectsOfType<UIToggle>())
					if (t != this && t.group == group) t.value = false;
			UIToggle prev = current;
			current = this;
			EventDelegate.Execute(onChange);
			current = prev;
		}
	}

	void OnClick()
	{
		if (!enabled) return;
		if (value && group != 0 && !optionCanBeNone) return;
		value = !value;
	}
}

public partial class UIProgressBar : MonoBehaviour
{
	public static UIProgressBar current;

	public List<EventDelegate> onChange = new List<EventDelegate>();
	float mValue = 1f;

	public float value
	{
		get { return mValue; }
		set
		{
			float v = Mathf.Clamp01(value);
			if (mValue == v) return;
			mValue = v;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}
}

public class UISlider : UIProgressBar
{
}

public partial class UIInput : MonoBehaviour
{
	public static UIInput current;

	public string defaultText = "";
	public Color activeTextColor = Color.white;
	public bool isSelected;
	public List<EventDelegate> onSubmit = new List<EventDelegate>();
	public List<EventDelegate> onChange = new List<EventDelegate>();
	// The game's own addition to NGUI: called when the input loses the focus.
	public Action onDeselectAction;
	string mValue = "";

	public string value
	{
		get { return mValue; }
		set
		{
			string v = value ?? "";
			if (mValue == v) return;
			mValue = v;
			current = this;
			EventDelegate.Execute(onChange);
			current = null;
		}
	}

	void OnSelect(bool selected)
	{
		isSelected = selected;
		if (!selected && onDeselectAction != null) onDeselectAction();
	}

	void OnSubmit()
	{
		current = this;
		EventDelegate.Execute(onSubmit);
		current = null;
	}
}
