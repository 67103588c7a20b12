using System.Security;
using UnityEngine;

/// <summary>
/// Small scene helpers: find a child by name at any depth, load an xml config, map a UI point to the screen.
/// </summary>
public static class GameTool
{
	public static Transform FindByName(Transform root, string name)
	{
		if (root == null) return null;
		if (root.name == name) return root;
		for (int i = 0; i < root.childCount; i++)
		{
			Transform found = FindByName(root.GetChild(i), name);
			if (found != null) return found;
		}
		return null;
	}

	/// <summary>An xml TextAsset under Resources, or null when there is none.</summary>
	public static SecurityElement LoadXmlAsset(string path)
	{
		TextAsset text = Resources.Load<TextAsset>(path);
		return text == null ? null : Parse(System.Xml.Linq.XElement.Parse(text.text));
	}

	public static SecurityElement LoadXmlFile(string path)
	{
		return System.IO.File.Exists(path) ? Parse(System.Xml.Linq.XElement.Load(path)) : null;
	}

	// SecurityElement.FromString gives null under .NET, so the xml is read with System.Xml.
	static SecurityElement Parse(System.Xml.Linq.XElement x)
	{
		SecurityElement e = new SecurityElement(x.Name.LocalName, x.HasElements ? null : SecurityElement.Escape(x.Value));
		foreach (System.Xml.Linq.XAttribute a in x.Attributes()) e.AddAttribute(a.Name.LocalName, SecurityElement.Escape(a.Value));
		foreach (System.Xml.Linq.XElement c in x.Elements()) e.AddChild(Parse(c));
		return e;
	}

	public static Vector3 UIWorldToScreenPoint(Vector3 world)
	{
		return ApplicationGlobal.MainUICamera.WorldToScreenPoint(world);
	}
}
