using System.Runtime.CompilerServices;
using SLua;
using UnityEngine;

/// <summary>
/// Puts the game's scripts on objects and owns the Lua state (every Lua_* binding registered). A script put
/// on with a Lua module's name runs, for CallMethod(name, args), the function of that name of the module
/// loaded in the state (package.loaded), with itself first; no module or no function, no call.
/// </summary>
public class ScriptManager : SingletonMono<ScriptManager>
{
	private readonly ConditionalWeakTable<ScriptBehaviour, string> modules = new ConditionalWeakTable<ScriptBehaviour, string>();

	public LuaState luaState { get; private set; }

	public override void Initialize()
	{
		luaState = new LuaState(typeof(ScriptManager).Assembly);
		ScriptBehaviour.luaCall = CallLua;
	}

	/// <summary>The object's T, added when it has none; the caller initializes it.</summary>
	public T WrapperScriptBehaviour<T>(GameObject go, string luaScript = "") where T : Component
	{
		T script = go.GetComponent<T>();
		return script != null ? script : go.AddComponent<T>();
	}

	public ScriptBehaviour WrapperScriptBehaviour(GameObject go, string name, string luaScript)
	{
		return GetScriptBehaviour(luaScript, go);
	}

	public T LoadScriptBehaviour<T>(GameObject go) where T : Component
	{
		return WrapperScriptBehaviour<T>(go);
	}

	/// <summary>Puts a script run by the Lua module on the object.</summary>
	public ScriptBehaviour GetScriptBehaviour(string luaScript, GameObject go)
	{
		ScriptBehaviour script = go.AddComponent<ScriptBehaviour>();
		modules.Add(script, luaScript);
		return script;
	}

	private object CallLua(ScriptBehaviour script, string method, object[] args)
	{
		string module;
		if (!modules.TryGetValue(script, out module)) return null;
		LuaFunction function = luaState.doString("local m = package.loaded['" + module + "'] return type(m) == 'table' and m['" + method + "'] or nil") as LuaFunction;
		if (function == null) return null;
		object[] all = new object[args.Length + 1];
		all[0] = script;
		args.CopyTo(all, 1);
		return function.call(all);
	}

	private void OnDestroy()
	{
		ScriptBehaviour.luaCall = null;
		luaState.Dispose();
	}
}
