// Stand-in for UnityEngine.GameObject (Unity is not rebuilt here): components, activation, lookup by name, messages.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool activeSelfField = true;
		internal bool building;	// set while Instantiate builds a clone: no lifecycle yet
		internal bool isAsset;	// a prefab loaded by Resources: not in the scene, no lifecycle
		internal bool keepOnLoad;
		Transform mTransform;

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, false)
		{
			foreach (var t in components) AddComponent(t);
		}
		internal GameObject(string name, bool building)
		{
			this.name = name;
			this.building = building;
			mTransform = new Transform();
			Attach(mTransform);
			EngineLoop.gameObjects.Add(this);
		}

		internal void Attach(Component c)
		{
			c.go = this;
			components.Add(c);
			if (c is MonoBehaviour mb) EngineLoop.behaviours.Add(mb);
		}

		public Transform transform { get { return mTransform; } }
		public GameObject gameObject { get { return this; } }
		/// <summary>
		/// Any int is kept, while Unity only accepts layers 0 to 31 and reports an error otherwise.
		/// </summary>
		public int layer { get; set; }
		/// <summary>
		/// Any string is accepted as a tag here, while Unity rejects a tag that is not defined in
		/// its tag list.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public bool CompareTag(string t) { return tag == t; }
		public bool activeSelf { get { return activeSelfField; } }
		public bool activeInHierarchy
		{
			get { var p = mTransform.parentField; return activeSelfField && (p == null || p.gameObject.activeInHierarchy); }
		}
		public bool isStatic { get; set; }

		// Scene objects run the lifecycle; prefab assets and clones under construction don't.
		internal bool Live
		{
			get
			{
				if (destroyed || !activeSelfField || building || isAsset) return false;
				var p = mTransform.parentField;
				return p == null || p.gameObject.Live;
			}
		}

		public void SetActive(bool value)
		{
			if (activeSelfField == value) return;
			activeSelfField = value;
			EngineLoop.Refresh(this);
		}

		public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
		public Component GetComponent(Type type)
		{
			foreach (var c in components) if (!c.destroyed && type.IsInstanceOfType(c)) return c;
			return null;
		}
		public Component GetComponent(string type)
		{
			foreach (var c in components)
				if (!c.destroyed && (c.GetType().Name == type || c.GetType().FullName == type)) return c;
			return null;
		}
		public T[] GetComponents<T>() { return Collect<T>(this, false, true); }
		public Component[] GetComponents(Type type) { return Collect<Component>(this, false, true).FindAll(type); }
		public T GetComponentInChildren<T>(bool includeInactive = false)
		{
			var all = Collect<T>(this, true, includeInactive);
			return all.Length > 0 ? all[0] : default(T);
		}
		public Component GetComponentInChildren(Type type, bool includeInactive = false)
		{
			return Collect<Component>(this, true, includeInactive).FindAll(type).FirstOrNull();
		}
		public T[] GetComponentsInChildren<T>(bool includeInactive = false) { return Collect<T>(this, true, includeInactive); }
		public Component[] GetComponentsInChildren(Type type, bool includeInactive = false) { return Collect<Component>(this, true, includeInactive).FindAll(type); }
		public T GetComponentInParent<T>()
		{
			for (var t = mTransform; t != null; t = t.parentField)
				if (t.gameObject.activeInHierarchy) { var c = t.gameObject.GetComponent(typeof(T)); if (c != null) return (T)(object)c; }
			return default(T);
		}
		public T[] GetComponentsInParent<T>(bool includeInactive = false)
		{
			var list = new List<T>();
			for (var t = mTransform; t != null; t = t.parentField)
				if (includeInactive || t.gameObject.activeInHierarchy) list.AddRange(t.gameObject.GetComponents<T>());
			return list.ToArray();
		}

		static T[] Collect<T>(GameObject go, bool deep, bool includeInactive)
		{
			var list = new List<T>();
			CollectInto(go, deep, includeInactive, list);
			return list.ToArray();
		}
		static void CollectInto<T>(GameObject go, bool deep, bool includeInactive, List<T> list)
		{
			if (go.destroyed || (!includeInactive && !go.activeInHierarchy)) return;
			foreach (var c in go.components) if (!c.destroyed && c is T t) list.Add(t);
			if (!deep) return;
			foreach (var child in go.transform.children.ToArray()) CollectInto(child.gameObject, true, includeInactive, list);
		}

		public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
		public Component AddComponent(Type type)
		{
			if (type == typeof(Transform)) return null;
			var c = (Component)Activator.CreateInstance(type, true);
			Attach(c);
			EngineLoop.Refresh(this);
			return c;
		}

		// Finds an active scene object by name, or by a path "root/child/grandchild".
		public static GameObject Find(string name)
		{
			if (string.IsNullOrEmpty(name)) return null;
			string first = name.TrimStart('/'), rest = null;
			int slash = first.IndexOf('/');
			if (slash >= 0) { rest = first.Substring(slash + 1); first = first.Substring(0, slash); }
			foreach (var go in EngineLoop.gameObjects.ToArray())
			{
				if (go.name != first || !go.Live || (name[0] == '/' && go.transform.parentField != null)) continue;
				if (rest == null) return go;
				var t = go.transform.Find(rest);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
		public static GameObject FindWithTag(string tag) { return FindGameObjectWithTag(tag); }
		public static GameObject FindGameObjectWithTag(string tag)
		{
			var all = FindGameObjectsWithTag(tag);
			return all.Length > 0 ? all[0] : null;
		}
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			// An undefined tag just finds nothing here, while Unity throws a UnityException for
			// it.
			return EngineLoop.gameObjects.FindAll(g => g.tag == tag && g.Live).ToArray();
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			// SendTo does not look at activation, so an inactive object still gets the message.
			// Unity does not send messages to inactive objects.
			if (!EngineLoop.SendTo(this, methodName, value) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void SendMessage(string methodName, SendMessageOptions options) { SendMessage(methodName, null, options); }
		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool any = false;
			for (var t = mTransform; t != null; t = t.parentField) any |= EngineLoop.SendTo(t.gameObject, methodName, value);
			if (!any && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, object parameter = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			if (!Broadcast(this, methodName, parameter) && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("BroadcastMessage " + methodName + " has no receiver!");
		}
		public void BroadcastMessage(string methodName, SendMessageOptions options) { BroadcastMessage(methodName, null, options); }
		static bool Broadcast(GameObject go, string methodName, object parameter)
		{
			if (!go.activeInHierarchy) return false;
			bool any = EngineLoop.SendTo(go, methodName, parameter);
			foreach (var child in go.transform.children.ToArray()) any |= Broadcast(child.gameObject, methodName, parameter);
			return any;
		}

		internal override void DestroyNow()
		{
			if (destroyed) return;
			EngineLoop.DestroyHierarchy(this);
		}
	}

	static class ComponentArrays
	{
		public static Component[] FindAll(this Component[] all, Type type) { return Array.FindAll(all, c => type.IsInstanceOfType(c)); }
		public static Component FirstOrNull(this Component[] all) { return all.Length > 0 ? all[0] : null; }
	}
}
