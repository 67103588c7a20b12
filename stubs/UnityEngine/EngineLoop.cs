// Stand-in for Unity's player loop (Unity is not rebuilt here). A host drives it by calling
// UnityEngine.EngineLoop.Tick(deltaTime) once per frame. One frame: advance Time; pending Start;
// FixedUpdate (per fixedDeltaTime step); Update; coroutines (null, WaitForSeconds, WWW, Coroutine);
// Invoke/InvokeRepeating; LateUpdate; WaitForEndOfFrame coroutines; due Destroy calls; Input frame reset.
// Scripts' Awake/OnEnable/Start/Update/LateUpdate/FixedUpdate/OnDisable/OnDestroy are found by name
// (most-derived, any access) and called through reflection; an exception in one is logged, as Unity does.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class EngineLoop
	{
		internal static readonly List<GameObject> gameObjects = new List<GameObject>();
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		static readonly List<MonoBehaviour> toStart = new List<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
		static readonly List<KeyValuePair<Object, float>> destroys = new List<KeyValuePair<Object, float>>();
		static float fixedTime;

		class InvokeEntry { public MonoBehaviour mb; public string name; public float time, rate; }

		// Runs one frame of deltaTime seconds (unscaled; Time.timeScale applies).
		public static void Tick(float deltaTime)
		{
			// Nothing in this loop sends physics messages such as OnTriggerEnter or
			// OnCollisionEnter, nor OnGUI or OnApplicationQuit, which Unity's loop calls.
			Time.Advance(deltaTime);
			RunStarts();
			for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f; fixedTime -= Time.fixedDeltaTime)
				CallAll("FixedUpdate");
			RunStarts();
			CallAll("Update");
			foreach (var c in coroutines.ToArray())
				if (!c.done && c.yieldFrame < Time.frameCount && Ready(c.waitFor, c.resumeTime)) Step(c);
			foreach (var e in invokes.ToArray())
			{
				if (Time.time < e.time || !invokes.Contains(e) || !e.mb.gameObject.Live) continue;
				if (e.rate < 0f) invokes.Remove(e); else e.time += e.rate;
				CallByName(e.mb, e.name, null);
			}
			RunStarts();
			CallAll("LateUpdate");
			foreach (var c in coroutines.ToArray())
				if (!c.done && c.waitFor is WaitForEndOfFrame) Step(c);
			foreach (var d in destroys.ToArray())
				if (Time.time >= d.Value) { destroys.Remove(d); d.Key.DestroyNow(); }
			Input.EndFrame();
		}

		static bool Ready(object w, float resumeTime)
		{
			if (w is WaitForSeconds) return Time.time >= resumeTime;
			if (w is WaitForEndOfFrame) return false;
			if (w is Coroutine c) return c.done;
			if (w is WWW www) return www.isDone;
			// Any other yielded value resumes on the next frame after Update. So a
			// WaitForFixedUpdate is not tied to FixedUpdate, and a yielded IEnumerator is not run
			// as a nested coroutine; Unity does both.
			return true;
		}

		static void RunStarts()
		{
			while (toStart.Count > 0)
			{
				var all = toStart.ToArray();
				toStart.Clear();
				foreach (var mb in all)
				{
					if (mb.started || !mb.enabledState || mb.destroyed) continue;
					mb.started = true;
					if (Call(mb, "Start") is IEnumerator r) StartCoroutine(mb, r, null);
				}
			}
		}

		static void CallAll(string message)
		{
			foreach (var mb in behaviours.ToArray())
				if (mb.started && mb.enabledState && !mb.destroyed) Call(mb, message);
		}

		// Brings a hierarchy's scripts in line with their active/enabled state: Awake once when first live,
		// OnEnable/OnDisable on change; deactivation stops the coroutines. Only one component if given.
		internal static void Refresh(GameObject go, Behaviour only = null)
		{
			if (go.destroyed) return;
			bool live = go.Live;
			foreach (var c in go.components.ToArray())
			{
				var mb = c as MonoBehaviour;
				if (mb == null || mb.destroyed || (only != null && c != only)) continue;
				if (live && !mb.awoken) { mb.awoken = true; Call(mb, "Awake"); }
				bool want = go.Live && mb.enabledField && !mb.destroyed;
				if (want && !mb.enabledState)
				{
					mb.enabledState = true;
					if (!mb.started) toStart.Add(mb);
					Call(mb, "OnEnable");
				}
				else if (!want && mb.enabledState)
				{
					mb.enabledState = false;
					Call(mb, "OnDisable");
				}
				if (!go.Live) StopCoroutines(mb, co => true);
			}
			if (only != null) return;
			foreach (var t in go.transform.children.ToArray()) Refresh(t.gameObject);
		}
		internal static void Activate(GameObject go) { Refresh(go); }

		internal static void ScheduleDestroy(Object obj, float delay)
		{
			obj.destroyPending = delay <= 0f;
			destroys.Add(new KeyValuePair<Object, float>(obj, Time.time + delay));
		}

		internal static void DestroyHierarchy(GameObject go)
		{
			var all = new List<GameObject>();
			Collect(go, all);
			foreach (var g in all)
				foreach (var c in g.components.ToArray())
					if (c is MonoBehaviour mb && mb.enabledState) { mb.enabledState = false; Call(mb, "OnDisable"); }
			foreach (var g in all)
				foreach (var c in g.components.ToArray())
					if (c is MonoBehaviour mb && mb.awoken && !mb.destroyed) { mb.awoken = false; Call(mb, "OnDestroy"); }
			foreach (var g in all)
			{
				foreach (var c in g.components) Forget(c);
				g.destroyed = true;
				gameObjects.Remove(g);
			}
			go.transform.SetParentRaw(null);
		}
		static void Collect(GameObject go, List<GameObject> all)
		{
			all.Add(go);
			foreach (var t in go.transform.children) Collect(t.gameObject, all);
		}

		internal static void DestroyComponent(Component c)
		{
			if (c is MonoBehaviour mb)
			{
				if (mb.enabledState) { mb.enabledState = false; Call(mb, "OnDisable"); }
				if (mb.awoken) { mb.awoken = false; Call(mb, "OnDestroy"); }
			}
			Forget(c);
			c.go.components.Remove(c);
		}
		static void Forget(Component c)
		{
			c.destroyed = true;
			if (c is MonoBehaviour mb)
			{
				behaviours.Remove(mb);
				StopCoroutines(mb, co => true);
				CancelInvokes(mb, null);
			}
		}

		// Destroys every scene object not kept by DontDestroyOnLoad (Application.LoadLevel).
		internal static void UnloadScene()
		{
			foreach (var go in gameObjects.ToArray())
				if (go.transform.parentField == null && !go.isAsset && !go.keepOnLoad) go.DestroyNow();
		}

		internal static IEnumerable<Object> SceneComponents(Type type)
		{
			foreach (var go in gameObjects.ToArray())
			{
				if (!go.Live) continue;
				if (type.IsInstanceOfType(go)) yield return go;
				foreach (var c in go.components.ToArray()) if (type.IsInstanceOfType(c)) yield return c;
			}
		}

		// Coroutines
		internal static Coroutine StartCoroutine(MonoBehaviour mb, IEnumerator routine, string methodName)
		{
			if (routine == null) return null;
			if (!mb.gameObject.Live)
			{
				Debug.LogError("Coroutine couldn't be started because the the game object '" + mb.name + "' is inactive!");
				return null;
			}
			var c = new Coroutine { owner = mb, routine = routine, methodName = methodName };
			coroutines.Add(c);
			Step(c);
			return c;
		}
		static void Step(Coroutine c)
		{
			bool more;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); more = false; }
			if (c.done) return;
			if (!more) { c.done = true; coroutines.Remove(c); return; }
			c.waitFor = c.routine.Current;
			c.yieldFrame = Time.frameCount;
			if (c.waitFor is WaitForSeconds w) c.resumeTime = Time.time + w.seconds;
		}
		internal static void StopCoroutines(MonoBehaviour mb, Predicate<Coroutine> match)
		{
			foreach (var c in coroutines.ToArray())
				if (c.owner == mb && match(c)) { c.done = true; coroutines.Remove(c); }
		}

		// Invoke
		internal static void AddInvoke(MonoBehaviour mb, string name, float time, float rate)
		{
			invokes.Add(new InvokeEntry { mb = mb, name = name, time = Time.time + time, rate = rate });
		}
		internal static void CancelInvokes(MonoBehaviour mb, string name)
		{
			invokes.RemoveAll(e => e.mb == mb && (name == null || e.name == name));
		}
		internal static bool IsInvoking(MonoBehaviour mb, string name)
		{
			return invokes.Exists(e => e.mb == mb && (name == null || e.name == name));
		}

		// Calls by name
		static readonly Dictionary<KeyValuePair<Type, string>, MethodInfo> methods = new Dictionary<KeyValuePair<Type, string>, MethodInfo>();
		// The most-derived method of that name (any access) with no parameter, or with one unless noArg.
		static MethodInfo Find(Type type, string name, bool noArg = false)
		{
			var key = new KeyValuePair<Type, string>(type, noArg ? name + "()" : name);
			MethodInfo found;
			if (methods.TryGetValue(key, out found)) return found;
			int most = noArg ? 0 : 1;
			for (var t = type; t != null && t.Assembly != typeof(EngineLoop).Assembly && found == null; t = t.BaseType)
				foreach (var m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == name && m.GetParameters().Length <= most && (found == null || m.GetParameters().Length == 0)) found = m;
			return methods[key] = found;
		}
		static object Invoke(MethodInfo m, object target, object arg)
		{
			try { return m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg }); }
			catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
			catch (ArgumentException e) { Debug.LogException(e); }
			return null;
		}
		internal static object Call(MonoBehaviour mb, string name)
		{
			var m = Find(mb.GetType(), name, true);
			return m == null ? null : Invoke(m, mb, null);
		}
		internal static object CallByName(MonoBehaviour mb, string name, object arg)
		{
			var m = Find(mb.GetType(), name);
			if (m == null) { Debug.LogError("Trying to Invoke method: " + mb.GetType().Name + "." + name + " couldn't be called."); return null; }
			return Invoke(m, mb, arg);
		}
		internal static bool SendTo(GameObject go, string name, object arg)
		{
			bool any = false;
			foreach (var c in go.components.ToArray())
			{
				if (!(c is MonoBehaviour mb) || mb.destroyed) continue;
				var m = Find(mb.GetType(), name);
				if (m == null) continue;
				any = true;
				Invoke(m, mb, arg);
			}
			return any;
		}
	}
}
