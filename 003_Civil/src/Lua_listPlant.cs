/*
 * Binds listPlant to Lua so scripts can create one and read or write landIndex, seedId,
 * receiveCount and endTime as plain fields. Each getter fetches the wrapped object with checkSelf,
 * pushes one field and returns 1. Each setter converts stack slot 2 to the field's C# type,
 * assigns it and returns 0, because nothing goes back to Lua. reg has to run on a Lua state before
 * scripts can use the name listPlant.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listPlant : LuaObject
{	
	#region Constructor
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{	
			listPlant o = new listPlant();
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
	public static int get_landIndex(IntPtr l)
	{
		try
		{
			listPlant v=(listPlant)checkSelf(l);
			pushValue(l,v.landIndex);
			// Returning 1 tells Lua that exactly one value, the pushed field, is the result.
			return 1;
		}
		catch(Exception e)
		{
			// The exception text, stack trace included, becomes the Lua error message, so handlers
			// on the script side see the C# failure.
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_landIndex(IntPtr l)
	{
		try
		{
			listPlant v=(listPlant)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			v.landIndex=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_seedId(IntPtr l)
	{
		try
		{
			listPlant v=(listPlant)checkSelf(l);
			pushValue(l,v.seedId);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_seedId(IntPtr l)
	{
		try
		{
			listPlant v=(listPlant)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			v.seedId=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_receiveCount(IntPtr l)
	{
		try
		{
			listPlant v=(listPlant)checkSelf(l);
			pushValue(l,v.receiveCount);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_receiveCount(IntPtr l)
	{
		try
		{
			listPlant v=(listPlant)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			v.receiveCount=arg0;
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
			listPlant v=(listPlant)checkSelf(l);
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
			listPlant v=(listPlant)checkSelf(l);
			long arg0;
			// endTime is a long here, so the Lua value is read as a 64-bit integer rather than the
			// int used by the other three fields.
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
    #endregion
    static public void reg(IntPtr l)
	{
		// The addMember calls fill the type table opened here. createTypeMetatable then attaches
		// the constructor and names ProtocolBase as the base type, so this order has to stay.
		getTypeTable(l,"listPlant");
		addMember(l,"landIndex",get_landIndex,set_landIndex,true);
		addMember(l,"seedId",get_seedId,set_seedId,true);
		addMember(l,"receiveCount",get_receiveCount,set_receiveCount,true);
		addMember(l,"endTime",get_endTime,set_endTime,true);
		createTypeMetatable(l,constructor, typeof(listPlant),typeof(Net.Package.ProtocolBase));
	}
}
