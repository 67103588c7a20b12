// Stand-in for UnityEngine.Object (Unity is not rebuilt here): names, "fake null" after destruction, Destroy and Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum HideFlags { None = 0, HideAndDontSave = 61, DontSave = 52 }

	public class Object
	{
		static int nextId;
		int id = ++nextId;
		string mName = "";
		internal bool destroyed;
		internal bool destroyPending;

		public virtual string name { get { return mName; } set { mName = value ?? ""; } }
		public HideFlags hideFlags { get; set; }
		public int GetInstanceID() { return id; }
		public override int GetHashCode() { return id; }
		public override bool Equals(object other) { return other == null ? IsNull(this) : ReferenceEquals(this, other); }
		public override string ToString() { return name + " (" + GetType().FullName + ")"; }

		static bool IsNull(Object o) { return ReferenceEquals(o, null) || o.destroyed; }
		public static bool operator ==(Object a, Object b)
		{
			bool an = IsNull(a), bn = IsNull(b);
			if (an || bn) return an && bn;
			return ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public static implicit operator bool(Object o) { return !IsNull(o); }

		// Destroy takes effect at the end of the current frame (EngineLoop.Tick), or after t seconds.
		public static void Destroy(Object obj, float t = 0f)
		{
			if (IsNull(obj) || obj.destroyPending) return;
			EngineLoop.ScheduleDestroy(obj, t);
		}
		/// <summary>
		/// allowDestroyingAssets is ignored; Unity refuses to destroy an asset unless it is true.
		/// </summary>
		public static void DestroyImmediate(Object obj, bool allowDestroyingAssets = false) { if (!IsNull(obj)) obj.DestroyNow(); }
		public static void DestroyObject(Object obj, float t = 0f) { Destroy(obj, t); }
		/// <summary>
		/// Marks the root of the target's hierarchy, where Unity works only on root objects and
		/// warns otherwise.
		/// </summary>
		public static void DontDestroyOnLoad(Object target) { var t = TransformOf(target); if (t != null) t.root.gameObject.keepOnLoad = true; }

		internal virtual void DestroyNow() { destroyed = true; }

		public static T FindObjectOfType<T>() where T : Object { return (T)FindObjectOfType(typeof(T)); }
		public static Object FindObjectOfType(Type type)
		{
			foreach (var o in EngineLoop.SceneComponents(type)) return o;
			return null;
		}
		public static T[] FindObjectsOfType<T>() where T : Object
		{
			var list = new List<T>();
			foreach (var o in EngineLoop.SceneComponents(typeof(T))) list.Add((T)o);
			return list.ToArray();
		}

		public static Object Instantiate(Object original) { return Clone(original, null); }
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			var o = Clone(original, null);
			var t = TransformOf(o);
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}
		/// <summary>
		/// worldPositionStays is ignored, so the clone always takes the source's local position,
		/// rotation and scale under the parent, as Unity does only when it is false.
		/// </summary>
		public static Object Instantiate(Object original, Transform parent, bool worldPositionStays = false) { return Clone(original, parent); }
		public static T Instantiate<T>(T original) where T : Object { return (T)Clone(original, null); }
		public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays = false) where T : Object { return (T)Clone(original, parent); }
		public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object { return (T)Instantiate((Object)original, position, rotation); }

		static Transform TransformOf(Object o)
		{
			if (o is GameObject go) return go.transform;
			return (o as Component)?.transform;
		}

		// Clones a GameObject hierarchy (or the hierarchy of a component's GameObject) with its components.
		// Component fields are copied as the engine copies them: the public and [SerializeField] instance fields
		// declared below Component, Behaviour and MonoBehaviour (private caches are not); references to objects inside the cloned hierarchy are remapped to their clones,
		// arrays, List<T> and Dictionary<K,V> are copied, delegates are not copied. Awake/OnEnable run on the clone.
		static Object Clone(Object original, Transform parent)
		{
			if (IsNull(original)) throw new ArgumentException("The Object you want to instantiate is null.");
			var srcGo = original as GameObject ?? (original as Component)?.gameObject;
			if (srcGo == null)
			{
				// An object outside any GameObject is copied shallowly, so its reference fields
				// stay shared with the original.
				var copy = (Object)original.MemberwiseClone();
				copy.SetNewId();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			var map = new Dictionary<Object, Object>();
			var root = CloneTree(srcGo, map);
			root.name = srcGo.name + "(Clone)";
			foreach (var pair in map)
				if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
			if (parent != null) root.transform.SetParent(parent, false);
			root.transform.localPosition = srcGo.transform.localPosition;
			root.transform.localRotation = srcGo.transform.localRotation;
			root.transform.localScale = srcGo.transform.localScale;
			foreach (var o in map.Values) if (o is GameObject g) g.building = false;
			EngineLoop.Activate(root);
			return original is GameObject ? root : map[original];
		}

		void SetNewId() { id = ++nextId; }

		static GameObject CloneTree(GameObject src, Dictionary<Object, Object> map)
		{
			var go = new GameObject(src.name, true);
			go.activeSelfField = src.activeSelfField;
			go.layer = src.layer;
			go.tag = src.tag;
			map[src] = go;
			map[src.transform] = go.transform;
			var t = go.transform;
			t.localPosition = src.transform.localPosition;
			t.localRotation = src.transform.localRotation;
			t.localScale = src.transform.localScale;
			foreach (var c in src.components)
			{
				if (c is Transform || c.destroyed) continue;
				var copy = (Component)Activator.CreateInstance(c.GetType(), true);
				go.Attach(copy);
				if (c is Behaviour b) ((Behaviour)copy).enabledField = b.enabledField;
				map[c] = copy;
			}
			foreach (var child in src.transform.children)
			{
				if (child.destroyed) continue;
				var cgo = CloneTree(child.gameObject, map);
				cgo.transform.SetParentRaw(t);
			}
			return go;
		}

		static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();
		static FieldInfo[] CopiedFields(Type type)
		{
			FieldInfo[] result;
			if (fieldCache.TryGetValue(type, out result)) return result;
			var list = new List<FieldInfo>();
			for (var t = type; t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (!typeof(Delegate).IsAssignableFrom(f.FieldType) && (f.IsPublic || f.IsDefined(typeof(SerializeField), false))) list.Add(f);
			return fieldCache[type] = list.ToArray();
		}

		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			foreach (var f in CopiedFields(src.GetType()))
				f.SetValue(dst, Remap(f.GetValue(src), map));
		}

		static object Remap(object value, Dictionary<Object, Object> map)
		{
			if (value is Object o)
			{
				Object c;
				return map.TryGetValue(o, out c) ? c : o;
			}
			if (value is Array arr)
			{
				var copy = (Array)arr.Clone();
				for (int i = 0; i < copy.Length; i++) copy.SetValue(Remap(copy.GetValue(i), map), i);
				return copy;
			}
			if (value is IList list && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(List<>))
			{
				var copy = (IList)Activator.CreateInstance(value.GetType());
				foreach (var item in list) copy.Add(Remap(item, map));
				return copy;
			}
			// Dictionary fields are copied into the clone, though Unity does not serialize
			// dictionaries.
			if (value is IDictionary dict && value.GetType().IsGenericType && value.GetType().GetGenericTypeDefinition() == typeof(Dictionary<,>))
			{
				var copy = (IDictionary)Activator.CreateInstance(value.GetType());
				foreach (DictionaryEntry entry in dict) copy[Remap(entry.Key, map)] = Remap(entry.Value, map);
				return copy;
			}
			return value;
		}
	}
}
