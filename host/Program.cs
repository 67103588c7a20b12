// The host example: does the engine's part of the start. It builds the start scene (the "UI Root" view and
// the boot object), runs the frame loop, writes the screen as text to standard output (the game's log goes
// to standard error) and takes commands on standard input:
//   click <object path> | type <object path> <text> | drag <from object path> <to object path> | press <object path> | release | frames <n> | show | quit
// A click presses the mouse button over the object for one frame and releases it the next; a drag presses on
// the first object, moves the pointer to the second over a frame and releases it there; a press holds the
// button down over the object until release. A path names the n-th (from the second) of children of one name
// as the screen shows it, "Item(Clone)#2".
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using UnityEngine;

public static class Host
{
	const float FrameTime = 1f / 30f;

	/// <summary>Builds the start scene as the engine would load it: "UI Root" with its layers, then the boot.</summary>
	public static void StartScene(string views)
	{
		Resources.folder = views;
		UnityEngine.Object.Instantiate(Resources.Load("Start/UI Root")).name = "UI Root";
		new GameObject("Boot").AddComponent<GameStart>();
	}

	/// <summary>Runs frames at the engine's pace, 30 to a second of real time, so that the server's replies come in them.</summary>
	public static void Frames(int count)
	{
		var clock = Stopwatch.StartNew();
		for (int i = 0; i < count; i++)
		{
			EngineLoop.Tick(FrameTime);
			int ahead = (int)((i + 1) * FrameTime * 1000 - clock.ElapsedMilliseconds);
			if (ahead > 0) Thread.Sleep(ahead);
		}
	}

	/// <summary>Every active object under "UI Root" by path, with its label text, sprite, toggle and input.</summary>
	public static string Screen()
	{
		var text = new StringBuilder();
		Show(GameObject.Find("UI Root").transform, null, text);
		return text.ToString();
	}

	static void Show(Transform t, string path, StringBuilder text)
	{
		if (!t.gameObject.activeInHierarchy) return;
		int n = t.parent == null ? 0 : t.parent.Cast<Transform>().TakeWhile(s => s != t).Count(s => s.name == t.name);
		path = (path == null ? "" : path + "/") + t.name + (n > 0 ? "#" + (n + 1) : "");
		text.Append(path);
		UILabel label = t.GetComponent<UILabel>();
		UISprite sprite = t.GetComponent<UISprite>();
		UIToggle toggle = t.GetComponent<UIToggle>();
		UIInput input = t.GetComponent<UIInput>();
		if (label != null) text.Append("  \"" + label.text.Replace("\n", "\\n") + "\"");
		if (sprite != null) text.Append("  sprite " + sprite.spriteName);
		if (toggle != null) text.Append(toggle.value ? "  [on]" : "  [off]");
		if (input != null) text.Append("  input \"" + input.value + "\"");
		text.AppendLine();
		foreach (Transform child in t) Show(child, path, text);
	}

	static void Main()
	{
		TextWriter screen = Console.Out;
		Console.SetOut(Console.Error);
		StartScene(Path.Combine(AppContext.BaseDirectory, "views"));
		Frames(1);
		screen.Write(Screen());
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			int space = line.IndexOf(' ');
			string command = space < 0 ? line : line.Substring(0, space), rest = space < 0 ? "" : line.Substring(space + 1);
			if (command == "quit") break;
			if (command == "frames") Frames(int.Parse(rest));
			else if (command == "click") screen.WriteLine(Click(Find(rest)) ? "clicked " + rest : "cannot click " + rest);
			else if (command == "drag") screen.WriteLine(Drag(rest) ? "dragged " + rest : "cannot drag " + rest);
			else if (command == "press") screen.WriteLine(Press(Find(rest)) ? "pressed " + rest : "cannot press " + rest);
			else if (command == "release") screen.WriteLine(Release() ? "released" : "nothing pressed");
			else if (command == "type") screen.WriteLine(TypeInto(rest) ? "typed" : "cannot type " + rest);
			else if (command != "show") { screen.WriteLine("commands: click <path> | type <path> <text> | drag <from path> <to path> | press <path> | release | frames <n> | show | quit"); continue; }
			if (command != "show" && command != "frames") Frames(1);
			screen.Write(Screen());
		}
	}

	/// <summary>GameObject.Find, where a name may end in #n for the n-th child of that name (as Screen writes them).</summary>
	static GameObject Find(string path)
	{
		Match m = Regex.Match(path, @"^(.*)/([^/]*)#(\d+)(/.*)?$");
		if (!m.Success) return GameObject.Find(path);
		GameObject parent = Find(m.Groups[1].Value);
		Transform t = parent == null ? null : parent.transform.Cast<Transform>().Where(c => c.name == m.Groups[2].Value).ElementAtOrDefault(int.Parse(m.Groups[3].Value) - 1);
		if (t != null && m.Groups[4].Success) t = t.Find(m.Groups[4].Value);
		return t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
	}

	/// <summary>Where the object is on the screen: through the UI camera for the UI, the main camera for the scene.</summary>
	static Vector3 ScreenPoint(GameObject go)
	{
		Transform root = go.transform.root;
		Camera camera = root.name == "UI Root" ? root.GetComponentInChildren<Camera>() : Camera.main;
		return camera == null ? Vector3.zero : camera.WorldToScreenPoint(go.transform.position);
	}

	/// <summary>The mouse button (and Fire1) goes down or up with the pointer where it is.</summary>
	static void Button(bool pressed)
	{
		Input.SetMouseButton(0, pressed);
		Input.SetButton("Fire1", pressed);
	}

	/// <summary>Clicks the object (NGUI's press, release and click) with the mouse button down over it for a frame; the button goes up for the next.</summary>
	static bool Click(GameObject go)
	{
		if (go == null) return false;
		Input.mousePosition = ScreenPoint(go);
		Button(true);
		bool clicked = UICamera.Click(go);
		Frames(1);
		Button(false);
		return clicked;
	}

	static GameObject pressed;

	/// <summary>Presses the mouse button over the object (NGUI's OnPress) and holds it there until Release.</summary>
	static bool Press(GameObject go)
	{
		if (go == null) return false;
		Input.mousePosition = ScreenPoint(go);
		UICamera.currentTouch = new UICamera.MouseOrTouch { pos = Input.mousePosition, current = go, pressed = go };
		UICamera.hoveredObject = pressed = go;
		Button(true);
		UICamera.Notify(go, "OnPress", true);
		return true;
	}

	/// <summary>Lets the held button go over the pressed object: the button up, OnPress off and, as NGUI does for a release where it was pressed, OnClick.</summary>
	static bool Release()
	{
		Button(false);
		if (pressed == null) return false;
		UICamera.Notify(pressed, "OnPress", false);
		UICamera.Notify(pressed, "OnClick", null);
		pressed = null;
		return true;
	}

	/// <summary>
	/// Presses on the first object (OnPress, OnDragStart, the mouse button) for a frame, moves the pointer to the
	/// second (OnDrag) for a frame, and releases there (OnDragEnd, OnDrop on the second, OnPress off, the button up).
	/// Both paths are found as the longest start of the rest that names an active object, and what follows it.
	/// </summary>
	static bool Drag(string rest)
	{
		GameObject from = null, to = null;
		for (int end = rest.LastIndexOf(' '); end > 0 && to == null; end = rest.LastIndexOf(' ', end - 1))
		{
			from = Find(rest.Substring(0, end));
			to = from == null ? null : Find(rest.Substring(end + 1));
		}
		if (to == null) return false;
		Input.mousePosition = ScreenPoint(from);
		UICamera.currentTouch = new UICamera.MouseOrTouch { pos = Input.mousePosition, current = from, pressed = from, dragged = from };
		UICamera.hoveredObject = from;
		Button(true);
		UICamera.Notify(from, "OnPress", true);
		UICamera.Notify(from, "OnDragStart", null);
		Frames(1);
		Vector3 start = Input.mousePosition;
		Input.mousePosition = ScreenPoint(to);
		UICamera.currentTouch.pos = Input.mousePosition;
		UICamera.currentTouch.current = UICamera.hoveredObject = to;
		UICamera.Notify(UICamera.currentTouch.dragged, "OnDrag", (Vector2)(Input.mousePosition - start));
		Frames(1);
		UICamera.Notify(UICamera.currentTouch.dragged, "OnDragEnd", null);
		UICamera.Notify(to, "OnDrop", UICamera.currentTouch.dragged);
		Button(false);
		UICamera.Notify(from, "OnPress", false);
		return true;
	}

	// The object path is the longest start of the rest that names an active object; the text follows it.
	static bool TypeInto(string rest)
	{
		for (int end = rest.LastIndexOf(' '); end > 0; end = rest.LastIndexOf(' ', end - 1))
		{
			GameObject go = Find(rest.Substring(0, end));
			if (go != null) return UICamera.Type(go, rest.Substring(end + 1), true);
		}
		return false;
	}
}
