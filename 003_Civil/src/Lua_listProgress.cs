/*
 * Exposes listProgress to Lua with gangId as a long, gangName as a string and progress as an int,
 * all readable and writable as fields. reg builds the type table. The getters push one value and
 * return 1, and the setters convert stack slot 2 to the field's type, assign it and return 0.
 * Every callback catches exceptions and raises them in Lua as errors.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listProgress : LuaObject
{	
	#region Constructor
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{	
			listProgress o = new listProgress();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	#endregion
	#region GetAndSet
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_gangId(IntPtr l)
	{
		try
		{
			listProgress v=(listProgress)checkSelf(l);
			pushValue(l,v.gangId);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_gangId(IntPtr l)
	{
		try
		{
			listProgress v=(listProgress)checkSelf(l);
			long arg0;
			// gangId is read as a 64-bit long rather than an int, which matches the type of the
			// field.
			checkType(l,2,out arg0);
			v.gangId=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_gangName(IntPtr l)
	{
		try
		{
			listProgress v=(listProgress)checkSelf(l);
			pushValue(l,v.gangName);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_gangName(IntPtr l)
	{
		try
		{
			listProgress v=(listProgress)checkSelf(l);
			string arg0;
			// The Lua value in slot 2 is converted to a C# string before it is stored in gangName.
			checkType(l,2,out arg0);
			v.gangName=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_progress(IntPtr l)
	{
		try
		{
			listProgress v=(listProgress)checkSelf(l);
			pushValue(l,v.progress);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_progress(IntPtr l)
	{
		try
		{
			listProgress v=(listProgress)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			v.progress=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
    #endregion
    static public void reg(IntPtr l)
	{
		// Members are added after the table is opened and before the metatable is created.
		// createTypeMetatable also links ProtocolBase as the parent type.
		getTypeTable(l,"listProgress");
		addMember(l,"gangId",get_gangId,set_gangId,true);
		addMember(l,"gangName",get_gangName,set_gangName,true);
		addMember(l,"progress",get_progress,set_progress,true);
		createTypeMetatable(l,constructor, typeof(listProgress),typeof(Net.Package.ProtocolBase));
	}
}
