/*
 * Makes listPlayerCard usable from Lua through four int fields, cardId, star, quality and grade,
 * each with a getter and setter pair registered in reg. Getters take the object from the first
 * stack slot and push the field's value as the single result. Setters read an int from the second
 * slot and store it with no range check, so any int a script passes, negative ones included, is
 * kept. Any exception is reported back to the script as a Lua error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_listPlayerCard : LuaObject
{	
	#region Constructor
    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l)
	{
		try
		{	
			// No arguments are read, so Lua code builds an empty card and fills its fields
			// afterwards.
			listPlayerCard o = new listPlayerCard();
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
	public static int get_cardId(IntPtr l)
	{
		try
		{
			// If slot 1 holds no listPlayerCard, either the cast or the field access throws, and
			// the catch below reports the failure to Lua.
			listPlayerCard v=(listPlayerCard)checkSelf(l);
			pushValue(l,v.cardId);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_cardId(IntPtr l)
	{
		try
		{
			listPlayerCard v=(listPlayerCard)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			v.cardId=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_star(IntPtr l)
	{
		try
		{
			listPlayerCard v=(listPlayerCard)checkSelf(l);
			pushValue(l,v.star);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_star(IntPtr l)
	{
		try
		{
			listPlayerCard v=(listPlayerCard)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			v.star=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_quality(IntPtr l)
	{
		try
		{
			listPlayerCard v=(listPlayerCard)checkSelf(l);
			pushValue(l,v.quality);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_quality(IntPtr l)
	{
		try
		{
			listPlayerCard v=(listPlayerCard)checkSelf(l);
			int arg0;
			checkType(l,2,out arg0);
			v.quality=arg0;
			return 0;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());
		}
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int get_grade(IntPtr l)
	{
		try
		{
			listPlayerCard v=(listPlayerCard)checkSelf(l);
			pushValue(l,v.grade);
			return 1;
		}
		catch(Exception e)
		{
			LuaDLL.luaL_error(l,e.ToString());		
		}		
		return 0;
	}
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	public static int set_grade(IntPtr l)
	{
		try
		{
			listPlayerCard v=(listPlayerCard)checkSelf(l);
			int arg0;
			// For example, card.grade = 5 in Lua leaves 5 in slot 2, which is read here and stored
			// directly.
			checkType(l,2,out arg0);
			v.grade=arg0;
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
		// Registers the type under the Lua name listPlayerCard; scripts must use this exact string
		// to reach the type.
		getTypeTable(l,"listPlayerCard");
		addMember(l,"cardId",get_cardId,set_cardId,true);
		addMember(l,"star",get_star,set_star,true);
		addMember(l,"quality",get_quality,set_quality,true);
		addMember(l,"grade",get_grade,set_grade,true);
		createTypeMetatable(l,constructor, typeof(listPlayerCard),typeof(Net.Package.ProtocolBase));
	}
}
