using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>What a screen hides of the main UI when it opens, and its open/close effect.</summary>
[Flags]
public enum UIEffectType
{
	NoEffect = 0,
	HideBottomMenu = 1,
	HideLittleMap = 2,
	uetOpen = 4,
	uetOpenNull = 8,
	uetOpenSecond = 16,
	uetCloseNull = 32
}

/// <summary>A screen's entry in WindowResId: its type, its view, its layer number, what it hides, its effect.</summary>
public class WindowRes
{
	public Type type;
	public string path;
	public int layer;
	public UIEffectType hideType;
	public UIEffectType effectType;

	public WindowRes(Type type, string path, int layer, UIEffectType hideType, UIEffectType effectType)
	{
		this.type = type;
		this.path = path;
		this.layer = layer;
		this.hideType = hideType;
		this.effectType = effectType;
	}
}

/// <summary>Told of every screen that opens or closes.</summary>
public interface IWindowListener
{
	void OnOpenWindow(WindowBase window);
	void OnCloseWindow(WindowBase window);
}

/// <summary>
/// The open screens, newest on top, on the WINDOW layer. OpenWindow opens synchronously: the screen has run
/// Initialize and Show when it returns. hideParent hides the parent while the screen is open.
/// </summary>
public class WindowStack
{
	public static readonly WindowStack Instance = new WindowStack();
	private readonly List<WindowBase> windows = new List<WindowBase>();
	private readonly List<IWindowListener> listeners = new List<IWindowListener>();
	private readonly HashSet<WindowBase> hiddenParents = new HashSet<WindowBase>();

	public WindowBase CurrentTopWindow
	{
		get { return windows.Count > 0 ? windows[windows.Count - 1] : null; }
	}

	public WindowBase OpenWindow(WindowRes res, WindowBase parent = null, bool hideParent = false)
	{
		WindowBase window = GetWindow(res);
		if (window != null)
		{
			windows.Remove(window);
			windows.Add(window);
			window.SetShown(true);
			return window;
		}
		GameObject go = ResourceLoader.Instantiate(res.path, LayerHolder.GetLayerRootObject(WindowLayerDefinition.WINDOW));
		go.SetActive(false);
		window = (WindowBase)go.AddComponent(res.type);
		windows.Add(window);
		window.Open(res, parent);
		if (hideParent && parent != null && parent.gameObject.activeSelf)
		{
			parent.SetShown(false);
			hiddenParents.Add(parent);
		}
		OnOpenWindow(window);
		return window;
	}

	public WindowBase GetWindow(WindowRes res)
	{
		return windows.Find(w => w.windowRes == res);
	}

	public void CloseWindow(WindowRes res)
	{
		WindowBase window = GetWindow(res);
		if (window != null) window.Close();
	}

	public void DestoryAll()
	{
		foreach (WindowBase window in windows.ToArray()) window.Close();
	}

	public Dictionary<WindowRes, WindowBase> GetBaseDict()
	{
		var dict = new Dictionary<WindowRes, WindowBase>();
		foreach (WindowBase window in windows) dict[window.windowRes] = window;
		return dict;
	}

	internal void Remove(WindowBase window)
	{
		if (!windows.Remove(window)) return;
		WindowBase parent = window.ParentWindow;
		if (parent != null && hiddenParents.Remove(parent) && windows.Contains(parent)) parent.SetShown(true);
		OnCloseWindow(window);
	}

	public void OnOpenWindow(WindowBase window)
	{
		foreach (IWindowListener listener in listeners.ToArray()) listener.OnOpenWindow(window);
	}

	public void OnCloseWindow(WindowBase window)
	{
		foreach (IWindowListener listener in listeners.ToArray()) listener.OnCloseWindow(window);
	}

	public void AddListener(IWindowListener listener)
	{
		if (!listeners.Contains(listener)) listeners.Add(listener);
	}

	public void RemoveListener(IWindowListener listener)
	{
		listeners.Remove(listener);
	}
}
