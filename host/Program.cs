// The host example: does the engine's part of the start. It builds the start scene (the "UI Root" view and
// the boot object), runs the frame loop, writes the screen as text to standard output (the game's log goes
// to standard error) and takes commands on standard input:
//   click <object path> | type <object path> <text> | frames <n> | show | quit
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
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
		path = path == null ? t.name : path + "/" + t.name;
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
			else if (command == "click") screen.WriteLine(UICamera.Click(GameObject.Find(rest)) ? "clicked " + rest : "cannot click " + rest);
			else if (command == "type") screen.WriteLine(TypeInto(rest) ? "typed" : "cannot type " + rest);
			else if (command != "show") { screen.WriteLine("commands: click <path> | type <path> <text> | frames <n> | show | quit"); continue; }
			if (command != "show" && command != "frames") Frames(1);
			screen.Write(Screen());
		}
	}

	// The object path is the longest start of the rest that names an active object; the text follows it.
	static bool TypeInto(string rest)
	{
		for (int end = rest.LastIndexOf(' '); end > 0; end = rest.LastIndexOf(' ', end - 1))
		{
			GameObject go = GameObject.Find(rest.Substring(0, end));
			if (go != null) return UICamera.Type(go, rest.Substring(end + 1), true);
		}
		return false;
	}
}
