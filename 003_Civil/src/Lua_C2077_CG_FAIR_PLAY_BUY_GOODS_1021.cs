/*
 * Lets Lua scripts create C2077_CG_FAIR_PLAY_BUY_GOODS_1021 objects and read or write their int
 * goodsId. reg registers the callbacks and links the type to Net.Package.ProtocolBase, and every
 * callback turns a caught exception into a Lua error.
 */
using System;
using LuaInterface;
using SLua;

public class Lua_C2077_CG_FAIR_PLAY_BUY_GOODS_1021 : LuaObject
{
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			C2077_CG_FAIR_PLAY_BUY_GOODS_1021 o = new C2077_CG_FAIR_PLAY_BUY_GOODS_1021();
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
	public static int get_goodsId(IntPtr l)
	{
		try
		{
			C2077_CG_FAIR_PLAY_BUY_GOODS_1021 self = (C2077_CG_FAIR_PLAY_BUY_GOODS_1021)checkSelf(l);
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
			C2077_CG_FAIR_PLAY_BUY_GOODS_1021 self = (C2077_CG_FAIR_PLAY_BUY_GOODS_1021)checkSelf(l);
			int value;
			// Slot 1 holds the object that checkSelf reads and slot 2 holds the assigned value, so
			// obj.goodsId = 5 stores 5; a value that cannot be read as an int ends up in the
			// catch.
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
		getTypeTable(l, "C2077_CG_FAIR_PLAY_BUY_GOODS_1021");
		addMember(l, "goodsId", get_goodsId, set_goodsId, true);
		createTypeMetatable(l, constructor, typeof(C2077_CG_FAIR_PLAY_BUY_GOODS_1021), typeof(Net.Package.ProtocolBase));
	}
}
