// Replacement of SLua's state host (LuaSvr/LuaState), its generated bind list, and the Lua values that
// C# holds (LuaTable, LuaFunction, delegates made from Lua functions), on KeraLua (Lua 5.4).
using System;
using System.Linq;
using System.Reflection;
using System.Text;
using KeraLua;

namespace SLua
{
	public class LuaException : Exception
	{
		public LuaException(string message) : base(message)
		{
		}
	}

	/// <summary>A Lua state with the game's bindings registered; the game's ScriptManager owns one.</summary>
	public class LuaState : IDisposable
	{
		readonly Lua lua;

		public LuaState(Assembly game)
		{
			lua = new Lua();
			LuaObject.init(lua);
			LuaBinder.Bind(L, game);
		}

		public IntPtr L
		{
			get { return lua.Handle; }
		}

		/// <summary>Runs a chunk and returns its first result (null when none).</summary>
		public object doString(string chunk, string chunkName = "chunk")
		{
			int top = lua.GetTop();
			if (lua.LoadBuffer(Encoding.UTF8.GetBytes(chunk), chunkName) != LuaStatus.OK || lua.PCall(0, 1, 0) != LuaStatus.OK)
				throw new LuaException(LuaObject.errorText(lua));
			object result = LuaObject.toObject(L, -1);
			lua.SetTop(top);
			return result;
		}

		public void Dispose()
		{
			lua.Dispose();
		}
	}

	/// <summary>
	/// The bind list (generated in SLua, found here by reflection): BindDll's list in its order, then
	/// every other Lua_* class of the game assembly that has a static reg(IntPtr), each once.
	/// </summary>
	public static class LuaBinder
	{
		public static int Bind(IntPtr l, Assembly game)
		{
			var done = new System.Collections.Generic.HashSet<MethodInfo>();
			var bindDll = game.GetType("SLua.BindDll");
			var list = bindDll == null ? new Action<IntPtr>[0] : (Action<IntPtr>[])bindDll.GetMethod("GetBindList").Invoke(null, null);
			var rest = game.GetTypes().Where(t => t.Name.StartsWith("Lua_")).OrderBy(t => t.FullName, StringComparer.Ordinal)
				.Select(t => t.GetMethod("reg", BindingFlags.Public | BindingFlags.Static, new[] { typeof(IntPtr) })).Where(m => m != null)
				.Select(m => m.CreateDelegate<Action<IntPtr>>());
			foreach (var reg in list.Concat(rest))
			{
				if (done.Add(reg.Method))
					reg(l);
			}
			return done.Count;
		}
	}

	/// <summary>A Lua value held from C# through a registry reference.</summary>
	public class LuaVar
	{
		readonly IntPtr state;
		readonly int reference;

		internal LuaVar(IntPtr l, int p)
		{
			var lua = LuaObject.L(l);
			state = lua.MainThread.Handle;
			lua.PushCopy(p);
			reference = lua.Ref(LuaRegistry.Index);
		}

		internal Lua push(Lua lua)
		{
			lua.RawGetInteger(LuaRegistry.Index, reference);
			return lua;
		}

		internal Lua push()
		{
			return push(LuaObject.L(state));
		}

		internal IntPtr L
		{
			get { return state; }
		}
	}

	public class LuaTable : LuaVar
	{
		internal LuaTable(IntPtr l, int p) : base(l, p)
		{
		}

		/// <summary>1-based, as in Lua.</summary>
		public object this[int index]
		{
			get
			{
				var lua = push();
				lua.RawGetInteger(-1, index);
				object o = LuaObject.toObject(L, -1);
				lua.Pop(2);
				return o;
			}
		}

		public int Count()
		{
			var lua = push();
			int n = (int)lua.RawLen(-1);
			lua.Pop(1);
			return n;
		}
	}

	public class LuaFunction : LuaVar
	{
		internal LuaFunction(IntPtr l, int p) : base(l, p)
		{
		}

		/// <summary>Calls the function protected; a Lua error becomes a LuaException. Returns the first result.</summary>
		public object call(params object[] args)
		{
			var lua = push();
			int top = lua.GetTop() - 1;
			foreach (object a in args)
				LuaObject.pushValue(L, a);
			if (lua.PCall(args.Length, 1, 0) != LuaStatus.OK)
				throw new LuaException(LuaObject.errorText(lua));
			object result = LuaObject.toObject(L, -1);
			lua.SetTop(top);
			return result;
		}
	}

	public static class LuaDelegation
	{
		public static int checkDelegate(IntPtr l, int p, out Action<byte[]> ua)
		{
			LuaObject.checkType(l, p, out LuaFunction f);
			ua = f == null ? null : bytes => f.call(bytes);
			return 0;
		}
	}
}
