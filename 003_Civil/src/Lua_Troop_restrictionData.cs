/*
 * Binds Troop_restrictionData to Lua through SLua with the same pattern as TroopData: a
 * constructor callback, Read and Write taking ReadData and WriteData from slot 2, and
 * getter/setter pairs for the string fields rations and targets and the Int32 field id. reg
 * collects these into a type table named Troop_restrictionData whose parent is DataBase. Each
 * callback converts exceptions into Lua errors.
 */
using System;
using LuaInterface;


public class Lua_Troop_restrictionData : SLua.LuaObject
{
	public Lua_Troop_restrictionData()
	{
	}

	/// <summary>
	/// Returns one fresh default Troop_restrictionData to Lua, ignoring any arguments.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int constructor(IntPtr l)
	{
		try
		{
			Troop_restrictionData o = new Troop_restrictionData();
			SLua.LuaObject.pushValue(l, o);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Called as obj:Read(reader) in Lua. A slot 2 value that cannot convert to ReadData makes
	/// checkType throw before Read runs, which becomes a Lua error; on success no results are
	/// returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Read(IntPtr l)
	{
		try
		{
			Troop_restrictionData self = (Troop_restrictionData)SLua.LuaObject.checkSelf(l);
			ReadData a1;
			SLua.LuaObject.checkType<ReadData>(l, 2, out a1);
			self.Read(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Counterpart of Read with a WriteData argument; it also returns no values.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int Write(IntPtr l)
	{
		try
		{
			Troop_restrictionData self = (Troop_restrictionData)SLua.LuaObject.checkSelf(l);
			WriteData a1;
			SLua.LuaObject.checkType<WriteData>(l, 2, out a1);
			self.Write(a1);
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_rations(IntPtr l)
	{
		try
		{
			Troop_restrictionData self = (Troop_restrictionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.rations);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// rations is a string, so the script must assign a value the string overload of checkType
	/// accepts. It is stored as is, and 0 results are returned.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_rations(IntPtr l)
	{
		try
		{
			Troop_restrictionData self = (Troop_restrictionData)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.rations = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_targets(IntPtr l)
	{
		try
		{
			Troop_restrictionData self = (Troop_restrictionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.targets);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Same as set_rations, but for targets.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_targets(IntPtr l)
	{
		try
		{
			Troop_restrictionData self = (Troop_restrictionData)SLua.LuaObject.checkSelf(l);
			System.String v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.targets = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int get_id(IntPtr l)
	{
		try
		{
			Troop_restrictionData self = (Troop_restrictionData)SLua.LuaObject.checkSelf(l);
			SLua.LuaObject.pushValue(l, self.id);
			return 1;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// id is an Int32. A script doing r.id = 3 arrives with r in slot 1 and 3 in slot 2.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	public static int set_id(IntPtr l)
	{
		try
		{
			Troop_restrictionData self = (Troop_restrictionData)SLua.LuaObject.checkSelf(l);
			System.Int32 v;
			SLua.LuaObject.checkType(l, 2, out v);
			self.id = v;
			return 0;
		}
		catch (Exception e)
		{
			LuaDLL.luaL_error(l, e.ToString());
			return 0;
		}
	}

	/// <summary>
	/// Opens the Troop_restrictionData table, adds Read, Write and the three properties, then
	/// creates the metatable with DataBase as the parent type. The addMember calls sit between the
	/// first and the last call.
	/// </summary>
	public static void reg(IntPtr l)
	{
		SLua.LuaObject.getTypeTable(l, "Troop_restrictionData");
		SLua.LuaObject.addMember(l, Read);
		SLua.LuaObject.addMember(l, Write);
		SLua.LuaObject.addMember(l, "rations", get_rations, set_rations, true);
		SLua.LuaObject.addMember(l, "targets", get_targets, set_targets, true);
		SLua.LuaObject.addMember(l, "id", get_id, set_id, true);
		SLua.LuaObject.createTypeMetatable(l, constructor, typeof(Troop_restrictionData), typeof(DataBase));
	}
}
