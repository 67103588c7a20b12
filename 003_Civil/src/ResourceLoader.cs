using UnityEngine;

/// <summary>
/// Loads prefabs (the views under Resources.folder) and art. A prefab with no view gives a blank object of
/// that name, so screens and effects without a shipped view still open; a texture path gives a blank texture.
/// </summary>
public static class ResourceLoader
{
	private static GameObject blanks;

	public static Object Load(string path)
	{
		Object found = Resources.Load(path);
		if (found != null) return found;
		if (path.Contains("Texture")) return Resources.Load(path, typeof(Texture2D));
		if (blanks == null)
		{
			blanks = new GameObject("ResourceLoader blanks");
			blanks.SetActive(false);
			Object.DontDestroyOnLoad(blanks);
		}
		string name = path.Substring(path.LastIndexOf('/') + 1);
		Transform blank = blanks.transform.Find(name);
		if (blank == null)
		{
			blank = new GameObject(name).transform;
			blank.parent = blanks.transform;
		}
		return blank.gameObject;
	}

	public static GameObject Instantiate(string path)
	{
		return Instantiate(path, (GameObject)null);
	}

	public static GameObject Instantiate(string path, Transform parent)
	{
		return Instantiate(path, parent == null ? null : parent.gameObject);
	}

	public static GameObject Instantiate(string path, GameObject parent)
	{
		GameObject prefab = Load(path) as GameObject;
		GameObject go = NGUITools.AddChild(parent, prefab);
		go.name = prefab.name;
		return go;
	}
}
