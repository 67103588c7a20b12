/*
 * Exposes listCity to Lua with a constructor and nine read/write properties, one per field, each
 * backed by a getter and setter pair. The setters convert the Lua argument to the field's exact C#
 * type. Most fields are 32-bit integers; isAttack is a byte, castellanId and protectEndTime are
 * 64-bit integers, and gangName is a string. reg wires every pair into a type table and then
 * builds a metatable chained to ProtocolBase. The callbacks run only when a script touches a
 * property, and each failure surfaces as a Lua error instead of a C# exception.
 */
using System;
using System.Net.Sockets;
using System.Collections.Concurrent;
using LuaInterface;
using SLua;
using Net.Package;
public class Lua_listCity : LuaObject
{
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			// Built with the parameterless constructor, so every field starts at its type default:
			// zero for numbers and null for gangName.
			listCity o;
			o = new listCity();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e)
		{
			// Exception.ToString includes the type and stack trace, so the Lua error shows where
			// construction failed.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_id(IntPtr l)
	{
		try
		{
			// checkSelf expects the listCity userdata at slot 1. Calling the getter with dot
			// syntax and no self argument makes it throw.
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.id);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_id(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.id = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isAttack(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.isAttack);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isAttack(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.Byte v;
			// isAttack is stored as a byte, unlike the Int32 flags isSelf and isPraise. A script
			// value outside 0 to 255 does not fit this field.
			checkType(l, 2, out v);
			self.isAttack = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isSelf(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.isSelf);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isSelf(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.Int32 v;
			// isSelf is a 32-bit integer even though it is named like a flag. The setter stores
			// whatever integer the script passes, without checking it.
			checkType(l, 2, out v);
			self.isSelf = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_castellanId(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.castellanId);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_castellanId(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.Int64 v;
			// castellanId is read as a 64-bit integer to match the field's Int64 type.
			checkType(l, 2, out v);
			self.castellanId = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangName(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.gangName);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangName(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.String v;
			// gangName is read from slot 2 with the string overload of checkType.
			checkType(l, 2, out v);
			self.gangName = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_gangIcon(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.gangIcon);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_gangIcon(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.gangIcon = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_flagColor(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.flagColor);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_flagColor(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.flagColor = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_protectEndTime(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.protectEndTime);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_protectEndTime(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.Int64 v;
			// protectEndTime is also read as a 64-bit integer, matching its Int64 field.
			checkType(l, 2, out v);
			self.protectEndTime = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_isPraise(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			pushValue(l, self.isPraise);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_isPraise(IntPtr l)
	{
		try
		{
			listCity self = (listCity)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.isPraise = v;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l)
	{
		// Nine members are registered, one per accessor pair above. Each string must match what
		// scripts use, and createTypeMetatable must come after all of them.
		getTypeTable(l,"listCity");
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"isAttack",get_isAttack,set_isAttack,true);
		addMember(l,"isSelf",get_isSelf,set_isSelf,true);
		addMember(l,"castellanId",get_castellanId,set_castellanId,true);
		addMember(l,"gangName",get_gangName,set_gangName,true);
		addMember(l,"gangIcon",get_gangIcon,set_gangIcon,true);
		addMember(l,"flagColor",get_flagColor,set_flagColor,true);
		addMember(l,"protectEndTime",get_protectEndTime,set_protectEndTime,true);
		addMember(l,"isPraise",get_isPraise,set_isPraise,true);
		createTypeMetatable(l,constructor, typeof(listCity),typeof(ProtocolBase));
	}
}
