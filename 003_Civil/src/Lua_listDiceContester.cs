/*
 * Binds the listDiceContester packet to Lua so scripts can create one and read or write its six
 * fields: playerId, iconId, rankId, name, serverName and level. reg opens the type table,
 * registers each getter/setter pair under the field's own name, then builds the metatable with
 * constructor and ProtocolBase as the base type, so members are added before createTypeMetatable
 * runs. Each accessor follows one pattern: checkSelf takes the object at stack slot 1, a getter
 * pushes one value and returns 1, and a setter reads slot 2 and returns 0.
 */
using System;
using SLua;
using LuaInterface;
using Net;
using Net.Package;
using UnityEngine;
public class Lua_listDiceContester : LuaObject {
	public Lua_listDiceContester() {
	}
	/// <summary>
	/// MonoPInvokeCallback lets the native Lua runtime call this static method on ahead-of-time
	/// platforms such as iOS; each callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			listDiceContester o;
			o=new listDiceContester();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Any exception, including a failed cast from checkSelf, is raised as a Lua error
			// carrying the full exception text instead of escaping into native code.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_playerId(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			pushValue(l,self.playerId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_playerId(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			// playerId is read as a 64-bit integer, unlike the 32-bit iconId, rankId and level, so
			// a setter copied from another field must have its checked type changed to match.
			System.Int64 v;
			checkType(l,2,out v);
			self.playerId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_iconId(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			pushValue(l,self.iconId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_iconId(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.iconId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rankId(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			pushValue(l,self.rankId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rankId(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.rankId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_name(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			pushValue(l,self.name);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_name(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.name=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_serverName(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			pushValue(l,self.serverName);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_serverName(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			System.String v;
			checkType(l,2,out v);
			self.serverName=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_level(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			pushValue(l,self.level);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_level(IntPtr l) {
		try {
			listDiceContester self=(listDiceContester)checkSelf(l);
			System.Int32 v;
			checkType(l,2,out v);
			self.level=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}
	static public void reg(IntPtr l) {
		getTypeTable(l,"listDiceContester");
		// The strings passed to addMember are the keys Lua code uses, so renaming one here breaks
		// every script that reads or writes that member.
		addMember(l,"playerId",get_playerId,set_playerId,true);
		addMember(l,"iconId",get_iconId,set_iconId,true);
		addMember(l,"rankId",get_rankId,set_rankId,true);
		addMember(l,"name",get_name,set_name,true);
		addMember(l,"serverName",get_serverName,set_serverName,true);
		addMember(l,"level",get_level,set_level,true);
		createTypeMetatable(l,constructor, typeof(listDiceContester),typeof(ProtocolBase));
	}
}
