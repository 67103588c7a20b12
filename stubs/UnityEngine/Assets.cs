// Stand-in for Unity's art, sound and render components (Unity is not rebuilt here): plain holders of what is set on them.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5, RGB565 = 7, ETC_RGB4 = 34, PVRTC_RGBA4 = 33 }
	public enum TextureWrapMode { Repeat, Clamp }
	public enum FilterMode { Point, Bilinear, Trilinear }
	public enum WrapMode { Default = 0, Once = 1, Clamp = 1, Loop = 2, PingPong = 4, ClampForever = 8 }

	public class Texture : Object
	{
		public virtual int width { get; set; }
		public virtual int height { get; set; }
		public TextureWrapMode wrapMode { get; set; }
		public FilterMode filterMode { get; set; } = FilterMode.Bilinear;
		public int anisoLevel { get; set; }
	}

	public class Texture2D : Texture
	{
		Color[] pixels;
		byte[] encoded;
		public TextureFormat format { get; private set; }
		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }
		public Texture2D(int width, int height, TextureFormat format, bool mipmap)
		{
			this.width = width; this.height = height; this.format = format;
			pixels = new Color[width * height];
		}
		public static Texture2D whiteTexture { get { return Filled(Color.white); } }
		public static Texture2D blackTexture { get { return Filled(Color.black); } }
		static Texture2D Filled(Color c) { var t = new Texture2D(4, 4); System.Array.Fill(t.pixels, c); return t; }
		/// <summary>
		/// Out-of-range coordinates are always clamped to the edge here, whatever wrapMode says.
		/// Unity repeats them when the wrap mode is Repeat.
		/// </summary>
		public Color GetPixel(int x, int y) { return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
		public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = c; }
		public Color[] GetPixels() { return (Color[])pixels.Clone(); }
		public void SetPixels(Color[] colors) { if (colors.Length == pixels.Length) colors.CopyTo(pixels, 0); }
		public void SetPixels(int x, int y, int w, int h, Color[] colors)
		{
			for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) SetPixel(x + i, y + j, colors[j * w + i]);
		}
		public Color32[] GetPixels32() { return System.Array.ConvertAll(pixels, c => (Color32)c); }
		public void SetPixels32(Color32[] colors) { SetPixels(System.Array.ConvertAll(colors, c => (Color)c)); }
		public void Apply(bool updateMipmaps = true, bool makeNoLongerReadable = false) { }
		public bool Resize(int w, int h) { width = w; height = h; pixels = new Color[w * h]; return true; }
		// No image decoder: the bytes are kept and given back by EncodeToPNG.
		public bool LoadImage(byte[] data) { encoded = data; return data != null && data.Length > 0; }
		/// <summary>
		/// SetPixel and SetPixels never change what this returns, and LoadImage leaves width and
		/// height as they were. Unity's LoadImage takes the image's size, and its EncodeToPNG
		/// encodes the current pixels; EncodeToJPG here gives back these same bytes.
		/// </summary>
		public byte[] EncodeToPNG() { return encoded ?? new byte[0]; }
		public byte[] EncodeToJPG() { return EncodeToPNG(); }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Never null here: any name gives a new Shader, while Unity returns null for a shader it
		/// cannot find.
		/// </summary>
		public static Shader Find(string name) { return new Shader { name = name }; }
		public static int PropertyToID(string name) { return name.GetHashCode(); }
	}

	public class Material : Object
	{
		readonly Dictionary<string, object> props = new Dictionary<string, object>();
		public Material(Shader shader) { this.shader = shader; }
		public Material(Material source) { shader = source.shader; name = source.name; renderQueue = source.renderQueue; foreach (var kv in source.props) props[kv.Key] = kv.Value; }
		public Shader shader { get; set; }
		public int renderQueue { get; set; } = 2000;
		public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
		public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
		public Vector2 mainTextureOffset { get; set; }
		public Vector2 mainTextureScale { get; set; } = Vector2.one;
		T Get<T>(string key, T fallback) { object v; return props.TryGetValue(key, out v) ? (T)v : fallback; }
		/// <summary>
		/// True only for keys set on this material, not for the properties the shader declares as
		/// in Unity.
		/// </summary>
		public bool HasProperty(string key) { return props.ContainsKey(key); }
		public void SetColor(string key, Color c) { props[key] = c; }
		public Color GetColor(string key) { return Get(key, Color.white); }
		public void SetFloat(string key, float v) { props[key] = v; }
		public float GetFloat(string key) { return Get(key, 0f); }
		public void SetInt(string key, int v) { props[key] = v; }
		public int GetInt(string key) { return Get(key, 0); }
		public void SetVector(string key, Vector4 v) { props[key] = v; }
		public Vector4 GetVector(string key) { return Get(key, Vector4.zero); }
		public void SetTexture(string key, Texture t) { props[key] = t; }
		public Texture GetTexture(string key) { return Get<Texture>(key, null); }
	}

	public class Font : Object
	{
		public Material material { get; set; }
		public bool dynamic { get { return true; } }
	}

	public class TextAsset : Object
	{
		public TextAsset() { }
		public TextAsset(string text) { this.text = text; }
		public string text { get { return System.Text.Encoding.UTF8.GetString(bytes); } set { bytes = System.Text.Encoding.UTF8.GetBytes(value ?? ""); } }
		public byte[] bytes { get; set; } = new byte[0];
	}

	public class Mesh : Object
	{
		public Vector3[] vertices { get; set; } = new Vector3[0];
		public Vector3[] normals { get; set; } = new Vector3[0];
		public Vector2[] uv { get; set; } = new Vector2[0];
		public Color[] colors { get; set; } = new Color[0];
		/// <summary>
		/// colors and colors32 are separate arrays here, while in Unity they are two views of the
		/// same vertex colours.
		/// </summary>
		public Color32[] colors32 { get; set; } = new Color32[0];
		public int[] triangles { get; set; } = new int[0];
		public Bounds bounds { get; set; }
		public int vertexCount { get { return vertices.Length; } }
		public void Clear() { vertices = new Vector3[0]; normals = new Vector3[0]; uv = new Vector2[0]; colors = new Color[0]; colors32 = new Color32[0]; triangles = new int[0]; }
		public void RecalculateNormals() { }
		public void RecalculateBounds()
		{
			if (vertices.Length == 0) { bounds = new Bounds(); return; }
			var b = new Bounds(vertices[0], Vector3.zero);
			foreach (var v in vertices) b.Encapsulate(v);
			bounds = b;
		}
		public void MarkDynamic() { }
	}

	public class MeshFilter : Component
	{
		/// <summary>
		/// Hands back the shared mesh itself, creating an empty one when there is none. Unity
		/// instead gives this filter its own copy on first access.
		/// </summary>
		public Mesh mesh { get { return sharedMesh ?? (sharedMesh = new Mesh()); } set { sharedMesh = value; } }
		public Mesh sharedMesh { get; set; }
	}

	public class Renderer : Component
	{
		Material[] mats = new Material[0];
		public bool enabled { get; set; } = true;
		public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
		public int sortingOrder { get; set; }
		public string sortingLayerName { get; set; } = "Default";
		public int sortingLayerID { get; set; }
		public Bounds bounds { get; set; }
		public bool receiveShadows { get; set; }
		public Material sharedMaterial { get { return mats.Length > 0 ? mats[0] : null; } set { mats = new[] { value }; } }
		public Material[] sharedMaterials { get { return (Material[])mats.Clone(); } set { mats = (Material[])value.Clone(); } }
		public Material material
		{
			// Returns the shared material itself rather than Unity's per-renderer copy, so a
			// change reaches every renderer holding that material.
			get { if (mats.Length == 0) mats = new[] { new Material((Shader)null) }; return mats[0]; }
			set { sharedMaterial = value; }
		}
		public Material[] materials { get { return sharedMaterials; } set { sharedMaterials = value; } }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
	}
	public class LineRenderer : Renderer
	{
		readonly List<Vector3> points = new List<Vector3>();
		public bool useWorldSpace { get; set; } = true;
		public float startWidth { get; set; } = 1f;
		public float endWidth { get; set; } = 1f;
		public Color startColor { get; set; } = Color.white;
		public Color endColor { get; set; } = Color.white;
		public int positionCount
		{
			get { return points.Count; }
			set { while (points.Count < value) points.Add(Vector3.zero); if (points.Count > value) points.RemoveRange(value, points.Count - value); }
		}
		public int numPositions { get { return positionCount; } set { positionCount = value; } }
		public void SetVertexCount(int count) { positionCount = count; }
		public void SetPosition(int index, Vector3 p) { points[index] = p; }
		public Vector3 GetPosition(int index) { return points[index]; }
		public void SetPositions(Vector3[] ps) { points.Clear(); points.AddRange(ps); }
		public void SetWidth(float start, float end) { startWidth = start; endWidth = end; }
		public void SetColors(Color start, Color end) { startColor = start; endColor = end; }
	}
	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
		/// <summary>
		/// A zero-size box at the transform's position that ignores center, size and radius. Unity
		/// gives the world-space box around the shape.
		/// </summary>
		public Bounds bounds { get { return new Bounds(transform.position, Vector3.zero); } }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}
	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
	}
	public class RuntimeAnimatorController : Object { }

	public struct AnimatorStateInfo
	{
		internal string stateName;
		public float length { get; internal set; }
		public float normalizedTime { get; internal set; }
		public float speed { get { return 1f; } }
		public bool loop { get { return false; } }
		public int shortNameHash { get { return Animator.StringToHash(stateName ?? ""); } }
		public int fullPathHash { get { return Animator.StringToHash("Base Layer." + stateName); } }
		public int nameHash { get { return fullPathHash; } }
		public bool IsName(string name) { return name == stateName || name == "Base Layer." + stateName; }
		public bool IsTag(string tag) { return false; }
	}

	// Remembers the state it plays; a state lasts stateLength seconds of its own time.
	public class Animator : Behaviour
	{
		string state = "";
		float stateStart;
		readonly Dictionary<string, object> parameters = new Dictionary<string, object>();
		public static float stateLength = 1f;
		public float speed { get; set; } = 1f;
		public bool applyRootMotion { get; set; }
		public RuntimeAnimatorController runtimeAnimatorController { get; set; }
		public static int StringToHash(string name) { unchecked { int h = 17; foreach (char c in name) h = h * 31 + c; return h; } }
		public void Play(string stateName, int layer = -1, float normalizedTime = 0f) { state = stateName; stateStart = Time.time - normalizedTime * stateLength; }
		/// <summary>
		/// Plays a state named by the hash's digits, so IsName with the real state name is then
		/// false. Unity finds the state by its hash.
		/// </summary>
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f) { Play(stateNameHash.ToString(), layer, normalizedTime); }
		public void CrossFade(string stateName, float transitionDuration, int layer = -1, float normalizedTime = 0f) { Play(stateName, layer, normalizedTime); }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
		{
			float t = stateLength > 0f ? (Time.time - stateStart) * speed / stateLength : 1f;
			return new AnimatorStateInfo { stateName = state, length = stateLength, normalizedTime = t };
		}
		public void SetTrigger(string name) { parameters[name] = true; }
		public void ResetTrigger(string name) { parameters.Remove(name); }
		public void SetBool(string name, bool v) { parameters[name] = v; }
		public bool GetBool(string name) { object v; return parameters.TryGetValue(name, out v) && (bool)v; }
		public void SetFloat(string name, float v) { parameters[name] = v; }
		public float GetFloat(string name) { object v; return parameters.TryGetValue(name, out v) ? (float)v : 0f; }
		public void SetInteger(string name, int v) { parameters[name] = v; }
		public int GetInteger(string name) { object v; return parameters.TryGetValue(name, out v) ? (int)v : 0; }
		public void Rebind() { }
		public void Update(float deltaTime) { }
	}

	public class AnimationClip : Object
	{
		public float length { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
		public bool legacy { get; set; } = true;
	}

	// Legacy animation: remembers what plays; nothing moves.
	public class Animation : Behaviour, System.Collections.IEnumerable
	{
		string playing;
		public AnimationClip clip { get; set; }
		public bool playAutomatically { get; set; } = true;
		public WrapMode wrapMode { get; set; }
		public bool isPlaying { get { return playing != null; } }
		public bool IsPlaying(string name) { return playing == name; }
		/// <summary>
		/// With no clip this still sets isPlaying and returns true, while Unity returns false when
		/// there is nothing to play.
		/// </summary>
		public bool Play() { playing = clip != null ? clip.name : ""; return true; }
		public bool Play(string animation) { playing = animation; return true; }
		public void CrossFade(string animation, float fadeLength = 0.3f) { Play(animation); }
		public void Stop() { playing = null; }
		public void Stop(string name) { if (playing == name) playing = null; }
		public void Sample() { }
		public System.Collections.IEnumerator GetEnumerator() { yield break; }
	}

	public class AudioClip : Object
	{
		public float length { get; set; }
		public int samples { get; set; }
		public int channels { get; set; } = 1;
		public int frequency { get; set; } = 44100;
	}

	public class AudioSource : Behaviour
	{
		bool playing;
		public AudioClip clip { get; set; }
		public float volume { get; set; } = 1f;
		public float pitch { get; set; } = 1f;
		public bool loop { get; set; }
		public bool mute { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float time { get; set; }
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Play(ulong delay) { playing = true; }
		public void Stop() { playing = false; }
		public void Pause() { playing = false; }
		public void UnPause() { playing = true; }
		public void PlayOneShot(AudioClip clip, float volumeScale = 1f) { }
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position, float volume = 1f) { }
	}

	// Remembers whether it plays; emits nothing.
	public class ParticleSystem : Component
	{
		bool playing;
		public bool isPlaying { get { return playing; } }
		public bool isStopped { get { return !playing; } }
		public bool isPaused { get; private set; }
		public bool loop { get; set; }
		public bool playOnAwake { get; set; } = true;
		public float duration { get; set; } = 5f;
		public float playbackSpeed { get; set; } = 1f;
		public float startDelay { get; set; }
		public float time { get; set; }
		public int particleCount { get { return 0; } }
		public void Play(bool withChildren = true) { playing = true; isPaused = false; }
		public void Stop(bool withChildren = true) { playing = false; }
		public void Pause(bool withChildren = true) { isPaused = true; }
		public void Clear(bool withChildren = true) { }
		public void Simulate(float t, bool withChildren = true, bool restart = true) { time = t; }
		public bool IsAlive(bool withChildren = true) { return playing; }
	}
}
