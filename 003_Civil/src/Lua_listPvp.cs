/*
 * Binds listPvp to Lua with five fields: two ints, isStart and pvpType; two strings, startTime and
 * endTime; and fairPlayWeekList, an array of listFairPlayWeekt. Getters fetch the object from slot
 * 1 with checkSelf and push one value. Setters convert slot 2 to the field's type and assign it.
 * reg registers all five pairs, then the constructor, with ProtocolBase as the base type. Errors
 * in any step reach the script through luaL_error with the exception text.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listPvp : LuaObject
{	
	#region Constructor
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{	
			// Nothing is read from the stack; the new listPvp is the single value returned.
			listPvp o = new listPvp();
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
	public static int get_isStart(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			pushValue(l,v.isStart);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_isStart(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			int arg0;
			// isStart is an int field, so the value in slot 2 is converted as a number, not as a
			// boolean.
			checkType(l,2,out arg0);
			v.isStart=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_pvpType(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			pushValue(l,v.pvpType);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_pvpType(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			v.pvpType=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_startTime(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			pushValue(l,v.startTime);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_startTime(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			string arg0;
			// Unlike listPlant.endTime, which is a long, the times here are strings and are stored
			// as they are received.
			checkType(l,2,out arg0);
			v.startTime=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_endTime(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			pushValue(l,v.endTime);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_endTime(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			string arg0;
			checkType(l,2,out arg0);
			v.endTime=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_fairPlayWeekList(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			// Pushes the whole listFairPlayWeekt array to Lua as one value.
			pushValue(l,v.fairPlayWeekList);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_fairPlayWeekList(IntPtr l)
	{
		try
		{
			listPvp v=(listPvp)checkSelf(l);
			listFairPlayWeekt[] arg0;
			// checkType turns the Lua value in slot 2 into a listFairPlayWeekt array, and the
			// assignment replaces the field's previous array as a whole.
			checkType(l,2,out arg0);
			v.fairPlayWeekList=arg0;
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
		// The five addMember calls must come after this table lookup and before
		// createTypeMetatable, which finishes the registration.
		getTypeTable(l,"listPvp");
		addMember(l,"isStart",get_isStart,set_isStart,true);
		addMember(l,"pvpType",get_pvpType,set_pvpType,true);
		addMember(l,"startTime",get_startTime,set_startTime,true);
		addMember(l,"endTime",get_endTime,set_endTime,true);
		addMember(l,"fairPlayWeekList",get_fairPlayWeekList,set_fairPlayWeekList,true);
		createTypeMetatable(l,constructor, typeof(listPvp),typeof(Net.Package.ProtocolBase));
	}
}
