/*
 * Makes the listDiscountGoods packet usable from Lua, exposing goodId, rewardList, oriPrice,
 * price, remainBuyCount and totalBuyCount as read-write members. Lua code calls constructor to get
 * an empty instance, and each member access then goes through a static get_ or set_ callback that
 * pulls the instance from stack slot 1. reg wires these together: getTypeTable opens the table,
 * addMember attaches each pair, and createTypeMetatable finishes it with ProtocolBase as the base
 * type. No callback checks ranges or relations between fields, so values such as price and
 * oriPrice are stored exactly as scripts pass them.
 */
using System;
using SLua;
using LuaInterface;
using Net;
using Net.Package;
using UnityEngine;
public class Lua_listDiscountGoods : LuaObject {
	public Lua_listDiscountGoods() {
	}
	/// <summary>
	/// Returns 1 because one value, the new instance, is left on the Lua stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			listDiscountGoods o;
			o=new listDiscountGoods();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Turns any exception into a Lua error with the exception text, so a script calling
			// the constructor sees the failure in Lua.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_goodId(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			pushValue(l,self.goodId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_goodId(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.goodId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rewardList(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			pushValue(l,self.rewardList);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rewardList(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			listReward[] v;
			checkType(l,2,out v);
			self.rewardList=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_oriPrice(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			pushValue(l,self.oriPrice);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_oriPrice(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.oriPrice=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_price(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			pushValue(l,self.price);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_price(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.price=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_remainBuyCount(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			pushValue(l,self.remainBuyCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_remainBuyCount(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.remainBuyCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_totalBuyCount(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			pushValue(l,self.totalBuyCount);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_totalBuyCount(IntPtr l) {
		try {
			listDiscountGoods self=(listDiscountGoods)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.totalBuyCount=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	/// <summary>
	/// reg must run before any script uses listDiscountGoods, since the constructor and members
	/// only exist in Lua after createTypeMetatable.
	/// </summary>
	static public void reg(IntPtr l) {
		getTypeTable(l,"listDiscountGoods");
		addMember(l,"goodId",get_goodId,set_goodId,true);
		addMember(l,"rewardList",get_rewardList,set_rewardList,true);
		addMember(l,"oriPrice",get_oriPrice,set_oriPrice,true);
		addMember(l,"price",get_price,set_price,true);
		addMember(l,"remainBuyCount",get_remainBuyCount,set_remainBuyCount,true);
		addMember(l,"totalBuyCount",get_totalBuyCount,set_totalBuyCount,true);
		createTypeMetatable(l,constructor, typeof(listDiscountGoods),typeof(ProtocolBase));
	}
}
