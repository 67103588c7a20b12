// Stand-in for Unity's Resources, WWW and WWWForm (Unity is not rebuilt here).
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace UnityEngine
{
	public class AsyncOperation : YieldInstruction
	{
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public bool allowSceneActivation { get; set; } = true;
		public int priority { get; set; }
	}

	// Resources.Load reads views from Resources.folder (default: "Resources" next to the program).
	// A view "<path>.view" describes a prefab, one object a line, children indented under their parent:
	//     Name: ComponentType, ComponentType member=value
	// "member=value" after a component type gives that component's starting value (a field or property, as the
	// prefab saved it, e.g. "SpriteIcon: UISprite spriteName=gonghui-1"). "-" before the name makes the object inactive; a name in quotes keeps its spaces; "#" starts a comment line. Component types are named
	// by full or short name. "<path>.txt" / ".bytes" / ".json" load as a TextAsset. An art type (Texture,
	// Material, AudioClip, Font, ...) that has no file gives a blank placeholder; anything else absent gives null.
	public static class Resources
	{
		public static string folder = Path.Combine(AppContext.BaseDirectory, "Resources");
		static readonly Dictionary<string, Object> cache = new Dictionary<string, Object>();
		static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();

		public static Object Load(string path) { return Load(path, typeof(Object)); }
		public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
		public static Object Load(string path, Type type)
		{
			string key = type.Name + ":" + path;
			Object found;
			if (cache.TryGetValue(key, out found) && found) return found;
			found = LoadFile(path, type);
			if (found != null) cache[key] = found;
			return found;
		}
		public static ResourceRequest LoadAsync(string path, Type type = null) { return new ResourceRequest { asset = Load(path, type ?? typeof(Object)) }; }
		public static ResourceRequest LoadAsync<T>(string path) where T : Object { return LoadAsync(path, typeof(T)); }
		public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
		public static void UnloadAsset(Object asset) { }

		static Object LoadFile(string path, Type type)
		{
			string file = Path.Combine(folder, path);
			if ((type == typeof(GameObject) || type == typeof(Object)) && File.Exists(file + ".view"))
				return ParseView(path, File.ReadAllLines(file + ".view"));
			if (type.IsAssignableFrom(typeof(TextAsset)))
				foreach (var ext in new[] { ".txt", ".bytes", ".json", "" })
					if (File.Exists(file + ext)) return new TextAsset { name = Path.GetFileName(path), bytes = File.ReadAllBytes(file + ext) };
			if (typeof(Texture).IsAssignableFrom(type) || type == typeof(Material) || type == typeof(AudioClip) || type == typeof(Font)
				|| type == typeof(Shader) || type == typeof(Mesh) || type == typeof(AnimationClip))
			{
				var blank = type == typeof(Texture) || type == typeof(Texture2D) ? new Texture2D(4, 4)
					: type == typeof(Material) ? new Material((Shader)null) : (Object)Activator.CreateInstance(type, true);
				blank.name = Path.GetFileName(path);
				return blank;
			}
			return null;
		}

		static GameObject ParseView(string path, string[] lines)
		{
			GameObject root = null;
			var stack = new List<KeyValuePair<int, GameObject>>();
			foreach (var raw in lines)
			{
				string line = raw.TrimEnd();
				string body = line.TrimStart();
				if (body.Length == 0 || body[0] == '#') continue;
				int indent = line.Length - body.Length;
				bool inactive = body[0] == '-';
				if (inactive) body = body.Substring(1);
				int colon = body.IndexOf(':');
				string goName = (colon >= 0 ? body.Substring(0, colon) : body).Trim();
				var go = new GameObject(goName.Length > 1 && goName[0] == '"' ? goName.Trim('"') : goName, true);
				go.activeSelfField = !inactive;
				if (colon >= 0)
					foreach (var entry in body.Substring(colon + 1).Split(','))
					{
						var words = entry.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
						if (words.Length == 0) continue;
						var t = FindType(words[0]);
						if (t == null) Debug.LogError("View " + path + ": unknown component " + words[0]);
						else if (t != typeof(Transform))
						{
							var component = go.AddComponent(t);
							for (int i = 1; i < words.Length; i++) SetValue(path, component, words[i]);
						}
					}
				while (stack.Count > 0 && stack[stack.Count - 1].Key >= indent) stack.RemoveAt(stack.Count - 1);
				if (stack.Count > 0) go.transform.SetParentRaw(stack[stack.Count - 1].Value.transform);
				else if (root == null) root = go;
				else { Debug.LogError("View " + path + ": more than one root"); go.DestroyNow(); continue; }
				stack.Add(new KeyValuePair<int, GameObject>(indent, go));
			}
			if (root == null) return null;
			root.isAsset = true;
			foreach (var t in root.GetComponentsInChildren<Transform>(true)) t.gameObject.building = false;
			return root;
		}

		static void SetValue(string path, Component component, string pair)
		{
			int eq = pair.IndexOf('=');
			string member = eq < 0 ? pair : pair.Substring(0, eq);
			var type = component.GetType();
			var field = type.GetField(member);
			var property = field == null ? type.GetProperty(member) : null;
			Type valueType = field != null ? field.FieldType : property != null && property.CanWrite ? property.PropertyType : null;
			if (eq < 0 || valueType == null)
			{
				Debug.LogError("View " + path + ": no starting value " + pair + " on " + type.Name);
				return;
			}
			object value = Convert.ChangeType(pair.Substring(eq + 1), valueType, System.Globalization.CultureInfo.InvariantCulture);
			if (field != null) field.SetValue(component, value);
			else property.SetValue(component, value);
		}

		static Type FindType(string name)
		{
			Type t;
			if (types.TryGetValue(name, out t)) return t;
			if (types.Count == 0) LoadReferences(System.Reflection.Assembly.GetEntryAssembly(), new HashSet<string>());
			foreach (var asm in AppDomain.CurrentDomain.GetAssemblies())
				foreach (var candidate in SafeTypes(asm))
					if ((candidate.FullName == name || candidate.Name == name) && typeof(Component).IsAssignableFrom(candidate)) t = candidate;
			return types[name] = t;
		}
		// An assembly loads when first used, and a view may name a component of one that is not used yet: load the
		// program's own references (not the framework's) before the first look-up.
		static void LoadReferences(System.Reflection.Assembly asm, HashSet<string> seen)
		{
			if (asm == null) return;
			foreach (var reference in asm.GetReferencedAssemblies())
			{
				if (reference.Name.StartsWith("System") || reference.Name.StartsWith("Microsoft") || !seen.Add(reference.Name)) continue;
				try { LoadReferences(System.Reflection.Assembly.Load(reference), seen); }
				catch (IOException) { }
			}
		}
		static Type[] SafeTypes(System.Reflection.Assembly asm)
		{
			try { return asm.GetTypes(); }
			catch (System.Reflection.ReflectionTypeLoadException e) { return Array.FindAll(e.Types, x => x != null); }
		}
	}

	public class ResourceRequest : AsyncOperation
	{
		public Object asset { get; internal set; }
	}

	public class WWWForm
	{
		readonly List<KeyValuePair<string, string>> fields = new List<KeyValuePair<string, string>>();
		public Dictionary<string, string> headers { get; } = new Dictionary<string, string> { { "Content-Type", "application/x-www-form-urlencoded" } };
		public void AddField(string fieldName, string value) { fields.Add(new KeyValuePair<string, string>(fieldName, value ?? "")); }
		public void AddField(string fieldName, int i) { AddField(fieldName, i.ToString()); }
		public void AddBinaryData(string fieldName, byte[] contents, string fileName = null, string mimeType = null) { AddField(fieldName, Convert.ToBase64String(contents)); }
		public byte[] data
		{
			get
			{
				var parts = fields.ConvertAll(f => Uri.EscapeDataString(f.Key) + "=" + Uri.EscapeDataString(f.Value));
				return Encoding.UTF8.GetBytes(string.Join("&", parts));
			}
		}
	}

	// Loads file:// URLs and local paths at once; any other URL fails with an error (no network here),
	// unless Respond (set by a stand-in service) gives the body for it.
	public class WWW : YieldInstruction, IDisposable
	{
		public static Func<string, byte[], byte[]> Respond;
		public WWW(string url) : this(url, (byte[])null) { }
		public WWW(string url, WWWForm form) : this(url, form?.data) { }
		public WWW(string url, byte[] postData, Dictionary<string, string> headers = null) : this(url, postData) { }
		WWW(string url, byte[] postData)
		{
			this.url = url;
			string path = url != null && url.StartsWith("file://") ? url.Substring(7) : url;
			byte[] served = Respond?.Invoke(url, postData);
			if (served != null) bytes = served;
			else if (string.IsNullOrEmpty(path) || path.Contains("://")) error = "Cannot connect to destination host: " + url;
			else if (!File.Exists(path)) error = "Couldn't open file " + path;
			else bytes = File.ReadAllBytes(path);
		}
		public string url { get; private set; }
		public string error { get; private set; }
		public byte[] bytes { get; private set; } = new byte[0];
		public string text { get { return Encoding.UTF8.GetString(bytes); } }
		public bool isDone { get { return true; } }
		public float progress { get { return 1f; } }
		public Dictionary<string, string> responseHeaders { get; } = new Dictionary<string, string>();
		public Texture2D texture { get { var t = new Texture2D(4, 4); t.LoadImage(bytes); return t; } }
		public AudioClip audioClip { get { return new AudioClip(); } }
		public static string EscapeURL(string s) { return Uri.EscapeDataString(s); }
		public static string UnEscapeURL(string s) { return Uri.UnescapeDataString(s); }
		public void Dispose() { }
	}
}
