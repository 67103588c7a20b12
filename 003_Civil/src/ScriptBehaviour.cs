using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Base of the game's scripts. Find(name) looks a named reference up in the view's PrefabVariable list:
/// every object under this one, named by its path from here, typed by the first component its view gives it
/// (none: the GameObject). A name that is not a full path matches the first object whose path ends with it.
/// A view that gives an object FoundAsGameObject first has it found as the GameObject though it holds components.
/// CallMethod runs a method of the object's Lua side through luaCall, which the script manager sets.
/// </summary>
public class ScriptBehaviour : MonoBehaviour
{
	public static Func<ScriptBehaviour, string, object[], object> luaCall;
	private List<PrefabVariable> variables;

	protected GameObject _gameObject { get { return base.gameObject; } }
	protected Transform _transform { get { return base.transform; } }

	public UnityEngine.Object Find(string name)
	{
		if (variables == null)
		{
			variables = new List<PrefabVariable>();
			AddVariables(base.transform, "");
		}
		PrefabVariable found = variables.Find(v => v.Name == name) ?? variables.Find(v => v.Name.EndsWith("/" + name));
		return found == null ? null : found.Value;
	}

	private void AddVariables(Transform parent, string prefix)
	{
		foreach (Transform child in parent)
		{
			Component[] components = child.GetComponents<Component>();
			variables.Add(new PrefabVariable { Name = prefix + child.name, value = child.gameObject, TypeName = components.Length > 1 && !(components[1] is FoundAsGameObject) ? components[1].GetType().Name : "GameObject" });
			AddVariables(child, prefix + child.name + "/");
		}
	}

	protected object CallMethod(string method, params object[] args)
	{
		return luaCall == null ? null : luaCall(this, method, args);
	}

	protected virtual void Awake() { }
	protected virtual void Start() { }
	protected virtual void OnEnable() { }
	protected virtual void Update() { }
	protected virtual void FixedUpdate() { }
	protected virtual void LateUpdate() { }
	protected virtual void OnDestroy() { }
}

/// <summary>Marks, in a view, an object that the screen finds as its GameObject (see ScriptBehaviour.Find).</summary>
public class FoundAsGameObject : MonoBehaviour { }
