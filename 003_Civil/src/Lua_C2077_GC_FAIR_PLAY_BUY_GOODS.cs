/*
 * Binds C2077_GC_FAIR_PLAY_BUY_GOODS for Lua: a constructor, a CmdKey getter, and read-write
 * status (short), leftScore (int) and goodsId (int). reg registers the three fields as instance
 * properties and CmdKey with the false flag, then ties the type to Net.Package.ProtocolBase. Every
 * callback reports a caught exception as a Lua error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_GC_FAIR_PLAY_BUY_GOODS : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_GC_FAIR_PLAY_BUY_GOODS o = new C2077_GC_FAIR_PLAY_BUY_GOODS();
			pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_CmdKey(IntPtr l)
	{
		try
		{
			// The value is a literal read without checkSelf, so it is the same whatever object or
			// table the call is made on.
			pushValue(l, 20771022);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_status(IntPtr l)
	{
		try
		{
			C2077_GC_FAIR_PLAY_BUY_GOODS self = (C2077_GC_FAIR_PLAY_BUY_GOODS)checkSelf(l);
			pushValue(l, self.status);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_status(IntPtr l)
	{
		try
		{
			C2077_GC_FAIR_PLAY_BUY_GOODS self = (C2077_GC_FAIR_PLAY_BUY_GOODS)checkSelf(l);
			short value;
			// status is a short, so checkType reads slot 2 as a short; leftScore and goodsId below
			// use int.
			checkType(l, 2, out value);
			self.status = value;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_leftScore(IntPtr l)
	{
		try
		{
			C2077_GC_FAIR_PLAY_BUY_GOODS self = (C2077_GC_FAIR_PLAY_BUY_GOODS)checkSelf(l);
			pushValue(l, self.leftScore);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_leftScore(IntPtr l)
	{
		try
		{
			C2077_GC_FAIR_PLAY_BUY_GOODS self = (C2077_GC_FAIR_PLAY_BUY_GOODS)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			// leftScore is stored as given, and nothing here keeps it non-negative.
			self.leftScore = value;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_goodsId(IntPtr l)
	{
		try
		{
			C2077_GC_FAIR_PLAY_BUY_GOODS self = (C2077_GC_FAIR_PLAY_BUY_GOODS)checkSelf(l);
			pushValue(l, self.goodsId);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_goodsId(IntPtr l)
	{
		try
		{
			C2077_GC_FAIR_PLAY_BUY_GOODS self = (C2077_GC_FAIR_PLAY_BUY_GOODS)checkSelf(l);
			int value;
			checkType(l, 2, out value);
			self.goodsId = value;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	public static void reg(IntPtr l)
	{
		getTypeTable(l, "C2077_GC_FAIR_PLAY_BUY_GOODS");
		// Passing null as the setter leaves CmdKey without a write callback, so Lua code can read
		// it but has no setter to call.
		addMember(l, "CmdKey", get_CmdKey, null, false);
		addMember(l, "status", get_status, set_status, true);
		addMember(l, "leftScore", get_leftScore, set_leftScore, true);
		addMember(l, "goodsId", get_goodsId, set_goodsId, true);
		createTypeMetatable(l, constructor, typeof(C2077_GC_FAIR_PLAY_BUY_GOODS), typeof(Net.Package.ProtocolBase));
	}
}
