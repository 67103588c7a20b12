/*
 * Exposes listPath to Lua scripts through SLua. reg builds the type table with x and y accessors
 * and a constructor. Each callback reads its arguments from the Lua stack, touches one field and
 * returns how many values it pushed back. Exceptions thrown inside any callback become Lua errors
 * that carry the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listPath : LuaObject
{	
	#region Constructor
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{	
			// Lua calls this with no arguments read, so any arguments passed are ignored and one
			// new listPath is returned.
			listPath o = new listPath();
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
	public static int get_x(IntPtr l)
	{
		try
		{
			listPath v=(listPath)checkSelf(l);
			pushValue(l,v.x);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_x(IntPtr l)
	{
		try
		{
			listPath v=(listPath)checkSelf(l);
			float arg0;
			// The new value sits at stack index 2, after the object in slot 1; a Lua value of 3
			// arrives here as 3.0f.
			checkType(l,2,out arg0);
			v.x=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_y(IntPtr l)
	{
		try
		{
			listPath v=(listPath)checkSelf(l);
			pushValue(l,v.y);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_y(IntPtr l)
	{
		try
		{
			listPath v=(listPath)checkSelf(l);
			float arg0;
			checkType(l,2,out arg0);
			v.y=arg0;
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
		getTypeTable(l,"listPath");
		addMember(l,"x",get_x,set_x,true);
		addMember(l,"y",get_y,set_y,true);
		createTypeMetatable(l,constructor, typeof(listPath),typeof(Net.Package.ProtocolBase));
	}
}
