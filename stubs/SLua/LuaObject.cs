// Replacement of SLua's LuaObject (the base of the generated Lua_* bindings) on KeraLua (Lua 5.4),
// written from the bindings' calls. Every C# function reaches Lua through one trampoline: it returns
// (true, results...) or (false, message), and a Lua-side wrapper calls error(), so no Lua error ever
// jumps across a managed frame. C# objects cross as 4-byte userdata holding an id into a handle table.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using KeraLua;
using LuaInterface;

namespace SLua
{
	public class LuaObject
	{
		const string Prelude = @"
local R, gc = ...
local function chk(ok, ...) if ok then return ... end error((...), 2) end
local function wrap(f) return function(...) return chk(f(...)) end end
local function inherit(t, p, kind)
	return p and setmetatable(t, {__index = function(_, k) local mt = R[p] return mt and mt[kind][k] end}) or t
end
local function wrapall(t, p, kind) for k, f in pairs(t) do t[k] = wrap(f) end return inherit(t, p, kind) end
local function path(name)
	local t = _G
	for k in name:gmatch('[^.]+') do
		local n = rawget(t, k)
		if n == nil then n = {} rawset(t, k, n) end
		t = n
	end
	return t
end
R['slua.path'] = path
R['slua.cache'] = setmetatable({}, {__mode = 'v'})
R['slua.plain'] = {__gc = gc, __name = 'object'}
R['slua.new'] = function(name) return {name = name, g = {}, s = {}, m = {}, sg = {}, ss = {}, sm = {}} end
R['slua.finish'] = function(b, ctor, p)
	-- accessors stay raw: the metamethods check them in a tail call, so errors point at the script
	local g, s, m = inherit(b.g, p, 'g'), inherit(b.s, p, 's'), wrapall(b.m, p, 'm')
	local sg, ss, sm = b.sg, b.ss, wrapall(b.sm)
	ctor = ctor and wrap(ctor)
	local mt = {g = g, s = s, m = m, __gc = gc, __name = b.name}
	mt.__index = function(o, k)
		local f = g[k] or sg[k]
		if f then return chk(f(o)) end
		return m[k] or sm[k]
	end
	mt.__newindex = function(o, k, v)
		local f = s[k] or ss[k]
		if not f then error('cannot set ' .. b.name .. '.' .. tostring(k), 2) end
		return chk(f(o, v))
	end
	setmetatable(path(b.name), {
		__index = function(t, k)
			local f = sg[k]
			if f then return chk(f(t)) end
			return sm[k] or m[k]
		end,
		__newindex = function(t, k, v)
			local f = ss[k]
			if f then return chk(f(t, v)) end
			if sg[k] then error('cannot set ' .. b.name .. '.' .. tostring(k), 2) end
			rawset(t, k, v)
		end,
		__call = ctor and function(t, ...) return ctor(...) end})
	return mt
end";

		static readonly object sync = new object();
		static readonly List<LuaCSFunction> functions = new List<LuaCSFunction>();
		static readonly Dictionary<LuaCSFunction, int> functionIds = new Dictionary<LuaCSFunction, int>();
		static readonly Dictionary<int, object> objects = new Dictionary<int, object>();
		static readonly Dictionary<object, int> objectIds = new Dictionary<object, int>(ReferenceEqualityComparer.Instance);
		static readonly Dictionary<int, int> userdataCounts = new Dictionary<int, int>();
		static int nextId;
		static readonly KeraLua.LuaFunction trampoline = Trampoline;
		static readonly KeraLua.LuaFunction collect = Collect;

		public LuaObject()
		{
		}

		internal static Lua L(IntPtr l)
		{
			return Lua.FromIntPtr(l);
		}

		/// <summary>Runs the prelude on a fresh state: the registry entries the registration uses.</summary>
		internal static void init(Lua lua)
		{
			lua.LoadBuffer(Encoding.UTF8.GetBytes(Prelude), "slua");
			lua.PushCopy((int)LuaRegistry.Index);
			lua.PushCFunction(collect);
			if (lua.PCall(2, 0, 0) != LuaStatus.OK)
				throw new LuaException(errorText(lua));
		}

		static int Trampoline(IntPtr l)
		{
			var lua = L(l);
			LuaCSFunction f;
			lock (sync)
				f = functions[(int)lua.ToInteger(Lua.UpValueIndex(1))];
			LuaDLL.pendingError = null;
			int n;
			try
			{
				n = f(l);
			}
			catch (Exception e)
			{
				LuaDLL.pendingError = e.ToString();
				n = 0;
			}
			// Where the Lua C API's luaL_error raises at once and never returns, here it only
			// records the message and returns 0, so the binding keeps running to its end. That
			// message, or any exception the binding threw, is returned as false plus its text, and
			// the prelude's chk turns it into a Lua error at the script's call.
			string error = LuaDLL.pendingError;
			LuaDLL.pendingError = null;
			if (error != null)
			{
				lua.SetTop(0);
				lua.PushBoolean(false);
				pushValue(l, error);
				return 2;
			}
			lua.PushBoolean(true);
			lua.Insert(-(n + 1));
			return n + 1;
		}

		static int Collect(IntPtr l)
		{
			int id = Marshal.ReadInt32(L(l).ToUserData(1));
			lock (sync)
			{
				if (userdataCounts.TryGetValue(id, out int count) && --count > 0)
					userdataCounts[id] = count;
				else if (objects.Remove(id, out object o))
				{
					objectIds.Remove(o);
					userdataCounts.Remove(id);
				}
			}
			return 0;
		}

		internal static string errorText(Lua lua)
		{
			string s = lua.Type(-1) == LuaType.String ? Encoding.UTF8.GetString(lua.ToBuffer(-1, false)) : "(error object is not a string)";
			lua.Pop(1);
			return s;
		}

		static void pushFunction(Lua lua, LuaCSFunction f)
		{
			if (f == null)
			{
				lua.PushNil();
				return;
			}
			int id;
			lock (sync)
			{
				if (!functionIds.TryGetValue(f, out id))
				{
					id = functions.Count;
					functions.Add(f);
					functionIds[f] = id;
				}
			}
			lua.PushInteger(id);
			lua.PushCClosure(trampoline, 1);
		}

		static void callRegistry(Lua lua, string name, int args)
		{
			lua.GetField(LuaRegistry.Index, name);
			lua.Insert(-(args + 1));
			lua.Call(args, 1);
		}

		public static void getTypeTable(IntPtr l, string t)
		{
			var lua = L(l);
			pushValue(l, t);
			callRegistry(lua, "slua.new", 1);
		}

		public static void getEnumTable(IntPtr l, string t)
		{
			pushValue(l, t);
			callRegistry(L(l), "slua.path", 1);
		}

		public static void addMember(IntPtr l, int v, string name)
		{
			var lua = L(l);
			lua.PushInteger(v);
			lua.SetField(-2, name);
		}

		public static void addMember(IntPtr l, string name, LuaCSFunction get, LuaCSFunction set, bool isInstance)
		{
			addEntry(L(l), isInstance ? "g" : "sg", name, get);
			if (set != null)
				addEntry(L(l), isInstance ? "s" : "ss", name, set);
		}

		/// <summary>A method; a name ending in _s is a static one, called without self.</summary>
		public static void addMember(IntPtr l, LuaCSFunction func)
		{
			string name = func.Method.Name;
			bool isStatic = name.EndsWith("_s");
			addEntry(L(l), isStatic ? "sm" : "m", isStatic ? name.Substring(0, name.Length - 2) : name, func);
		}

		static void addEntry(Lua lua, string kind, string name, LuaCSFunction f)
		{
			lua.GetField(-1, kind);
			pushFunction(lua, f);
			lua.SetField(-2, name);
			lua.Pop(1);
		}

		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self)
		{
			createTypeMetatable(l, con, self, null);
		}

		/// <summary>Publishes the type table opened by getTypeTable; members not found are looked up in parent's, once registered.</summary>
		public static void createTypeMetatable(IntPtr l, LuaCSFunction con, Type self, Type parent)
		{
			var lua = L(l);
			lua.PushCopy(-1);
			pushFunction(lua, con);
			pushValue(l, parent == null ? null : metatableKey(parent));
			callRegistry(lua, "slua.finish", 3);
			lua.SetField((int)LuaRegistry.Index, metatableKey(self));
			lua.Pop(1);
		}

		static string metatableKey(Type t)
		{
			return "slua.mt." + t.FullName;
		}

		public static object checkSelf(IntPtr l)
		{
			object o = toObject(l, 1);
			if (o == null || o is LuaVar || o is string || o.GetType().IsPrimitive)
				throw new ArgumentException("self expected, got " + L(l).TypeName(1));
			return o;
		}

		public static bool checkType<T>(IntPtr l, int p, out T v)
		{
			v = (T)toValue(l, p, typeof(T));
			return true;
		}

		public static bool checkEnum<T>(IntPtr l, int p, out T v) where T : struct, Enum
		{
			v = (T)toValue(l, p, typeof(T));
			return true;
		}

		static object toValue(IntPtr l, int p, Type t)
		{
			var lua = L(l);
			LuaType type = lua.Type(p);
			if (t.IsEnum)
				return Enum.ToObject(t, toValue(l, p, typeof(long)));
			if (t.IsPrimitive && t != typeof(bool))
			{
				if (type != LuaType.Number)
					throw new ArgumentException(badArgument(lua, p, t));
				if (t == typeof(float) || t == typeof(double))
					return Convert.ChangeType(lua.ToNumber(p), t);
				long n = lua.IsInteger(p) ? lua.ToInteger(p) : (long)lua.ToNumber(p);
				if (!lua.IsInteger(p) && n != lua.ToNumber(p))
					throw new ArgumentException(badArgument(lua, p, t));
				return Convert.ChangeType(n, t);
			}
			if (type == LuaType.Nil && !t.IsValueType)
				return null;
			if (t.IsArray && type == LuaType.Table)
			{
				p = lua.AbsIndex(p);
				var a = Array.CreateInstance(t.GetElementType(), (int)lua.RawLen(p));
				for (int i = 0; i < a.Length; i++)
				{
					lua.RawGetInteger(p, i + 1);
					a.SetValue(toValue(l, -1, t.GetElementType()), i);
					lua.Pop(1);
				}
				return a;
			}
			object o = toObject(l, p);
			if (o != null && t.IsInstanceOfType(o))
				return o;
			throw new ArgumentException(badArgument(lua, p, t));
		}

		static string badArgument(Lua lua, int p, Type t)
		{
			return "bad argument #" + p + ": " + t.Name + " expected, got " + lua.TypeName(p);
		}

		/// <summary>The Lua value as C#: numbers as long or double, tables and functions as LuaTable/LuaFunction.</summary>
		internal static object toObject(IntPtr l, int p)
		{
			var lua = L(l);
			switch (lua.Type(p))
			{
				case LuaType.Boolean:
					return lua.ToBoolean(p);
				case LuaType.Number:
					return lua.IsInteger(p) ? lua.ToInteger(p) : (object)lua.ToNumber(p);
				case LuaType.String:
					return Encoding.UTF8.GetString(lua.ToBuffer(p, false));
				case LuaType.Table:
					return new LuaTable(l, p);
				case LuaType.Function:
					return new LuaFunction(l, p);
				case LuaType.UserData:
					if (lua.RawLen(p) != 4)
						return null;
					lock (sync)
						return objects.GetValueOrDefault(Marshal.ReadInt32(lua.ToUserData(p)));
				default:
					return null;
			}
		}

		public static void pushEnum(IntPtr l, int e)
		{
			L(l).PushInteger(e);
		}

		public static void pushValue(IntPtr l, bool b) { L(l).PushBoolean(b); }
		public static void pushValue(IntPtr l, byte n) { L(l).PushInteger(n); }
		public static void pushValue(IntPtr l, short n) { L(l).PushInteger(n); }
		public static void pushValue(IntPtr l, int n) { L(l).PushInteger(n); }
		public static void pushValue(IntPtr l, long n) { L(l).PushInteger(n); }
		public static void pushValue(IntPtr l, float n) { L(l).PushNumber(n); }
		public static void pushValue(IntPtr l, double n) { L(l).PushNumber(n); }

		public static void pushValue(IntPtr l, string s)
		{
			if (s == null)
				L(l).PushNil();
			else
				L(l).PushBuffer(Encoding.UTF8.GetBytes(s));
		}

		/// <summary>Boxed values as their kind, arrays as tables, other objects as userdata (one per object).</summary>
		public static void pushValue(IntPtr l, object o)
		{
			var lua = L(l);
			switch (o)
			{
				case null:
					lua.PushNil();
					return;
				case string s:
					pushValue(l, s);
					return;
				case bool b:
					lua.PushBoolean(b);
					return;
				case float or double or decimal:
					lua.PushNumber(Convert.ToDouble(o));
					return;
				case Enum or sbyte or byte or short or ushort or int or uint or long or ulong:
					lua.PushInteger(Convert.ToInt64(o));
					return;
				case LuaVar v:
					v.push(lua);
					return;
				case Array a:
					lua.CreateTable(a.Length, 0);
					for (int i = 0; i < a.Length; i++)
					{
						pushValue(l, a.GetValue(i));
						lua.RawSetInteger(-2, i + 1);
					}
					return;
			}
			int id;
			lock (sync)
			{
				if (!objectIds.TryGetValue(o, out id))
				{
					id = ++nextId;
					objectIds[o] = id;
					objects[id] = o;
				}
				// counted before any allocation, so a collection meanwhile can't drop the object
				userdataCounts[id] = userdataCounts.GetValueOrDefault(id) + 1;
			}
			lua.GetField(LuaRegistry.Index, "slua.cache");
			if (lua.RawGetInteger(-1, id) == LuaType.UserData)
			{
				lua.Remove(-2);
				lock (sync)
					userdataCounts[id]--;
				return;
			}
			lua.Pop(1);
			Marshal.WriteInt32(lua.NewUserData(4), id);
			pushMetatable(lua, o.GetType());
			lua.SetMetaTable(-2);
			lua.PushCopy(-1);
			lua.RawSetInteger(-3, id);
			lua.Remove(-2);
		}

		static void pushMetatable(Lua lua, Type t)
		{
			for (; t != null; t = t.BaseType)
			{
				if (lua.GetField(LuaRegistry.Index, metatableKey(t)) == LuaType.Table)
					return;
				lua.Pop(1);
			}
			lua.GetField(LuaRegistry.Index, "slua.plain");
		}
	}
}
