/*
 * Exposes Fair_play_goodsData to Lua scripts through SLua. Each static method is a native callback
 * that reads its receiver and arguments from the Lua stack and calls or touches the matching
 * member of the wrapped object. It then returns how many values it pushed back. reg builds the
 * type table, attaching Read, Write and the five int fields as getter/setter pairs, and finishes
 * it with createTypeMetatable, which binds the constructor and names DataBase as the parent type.
 */
using System;
using SLua;
using LuaInterface;

public class Lua_Fair_play_goodsData : LuaObject {
	public Lua_Fair_play_goodsData() {}

	/// <summary>
	/// The MonoPInvokeCallback attribute lets this static method be handed to native Lua code as a
	/// LuaCSFunction under ahead-of-time compilation; every callback in the class carries it for
	/// the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int constructor(IntPtr l) {
		try {
			Fair_play_goodsData o;
			// No Lua arguments are read; the new object is pushed and the return of 1 tells Lua
			// one result is on the stack.
			o=new Fair_play_goodsData();
			pushValue(l,o);
			return 1;
		}
		catch(Exception e) {
			// Any exception, such as a failed cast in checkSelf, becomes a Lua error carrying the
			// full exception text, so it surfaces in the calling script instead of leaving the
			// native callback.
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Read(IntPtr l) {
		try {
			// Slot 1 holds the receiver, as in goods:Read(rd); an object of another type makes the
			// cast throw into the catch below.
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			ReadData a1;
			// Slot 2 is the ReadData argument; nothing is pushed afterwards, hence the return of
			// 0.
			checkType<ReadData>(l,2,out a1);
			self.Read(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int Write(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			WriteData a1;
			checkType<WriteData>(l,2,out a1);
			self.Write(a1);
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_id(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			// Getters push one value and return 1: reading goods.id when id is 7 leaves 7 on the
			// stack for the script.
			pushValue(l,self.id);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_id(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.id=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_outputId(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			pushValue(l,self.outputId);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_outputId(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.outputId=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_levelLimit(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			pushValue(l,self.levelLimit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_levelLimit(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			int v;
			// Setters find the new value in slot 2: goods.levelLimit = 10 arrives with self in
			// slot 1 and 10 in slot 2, so v becomes 10 and nothing is returned.
			checkType(l,2,out v);
			self.levelLimit=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_score(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			pushValue(l,self.score);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_score(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.score=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int get_rankIdLimit(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			pushValue(l,self.rankIdLimit);
			return 1;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static public int set_rankIdLimit(IntPtr l) {
		try {
			Fair_play_goodsData self=(Fair_play_goodsData)checkSelf(l);
			int v;
			checkType(l,2,out v);
			self.rankIdLimit=v;
			return 0;
		}
		catch(Exception e) {
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	static public void reg(IntPtr l) {
		// getTypeTable comes first so the addMember calls land in this type's table; the trailing
		// true registers each field pair as an instance property.
		getTypeTable(l,"Fair_play_goodsData");
		addMember(l,Read);
		addMember(l,Write);
		addMember(l,"id",get_id,set_id,true);
		addMember(l,"outputId",get_outputId,set_outputId,true);
		addMember(l,"levelLimit",get_levelLimit,set_levelLimit,true);
		addMember(l,"score",get_score,set_score,true);
		addMember(l,"rankIdLimit",get_rankIdLimit,set_rankIdLimit,true);
		createTypeMetatable(l,constructor, typeof(Fair_play_goodsData),typeof(DataBase));
	}
}
