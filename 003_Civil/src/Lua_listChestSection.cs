/*
 * Binds listChestSection to Lua with a constructor and a single read/write integer property,
 * section_id. Inherited members resolve through ProtocolBase.
 */
using System;
using System.Net.Sockets;
using System.Collections.Concurrent;
using LuaInterface;
using SLua;
using Net.Package;
public class Lua_listChestSection : LuaObject
{
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{
			listChestSection o;
			o = new listChestSection();
			pushValue(l, o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int get_section_id(IntPtr l)
	{
		try
		{
			// Getter pattern: fetch the instance from slot 1, push the field, return 1 so Lua
			// receives exactly one value.
			listChestSection self = (listChestSection)checkSelf(l);
			pushValue(l, self.section_id);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[LuaInterface.MonoPInvokeCallbackAttribute(typeof(LuaInterface.LuaCSFunction))]
	static public int set_section_id(IntPtr l)
	{
		try
		{
			listChestSection self = (listChestSection)checkSelf(l);
			System.Int32 v;
			checkType(l, 2, out v);
			self.section_id = v;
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
		// The Lua-visible name is the string here, not the C# method name. Renaming the field
		// means updating both the accessors and this string.
		getTypeTable(l,"listChestSection");
		addMember(l,"section_id",get_section_id,set_section_id,true);
		createTypeMetatable(l,constructor, typeof(listChestSection),typeof(ProtocolBase));
	}
}
