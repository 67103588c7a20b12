// Replacement of SLua's LuaInterface.LuaDLL (the Lua C API as SLua's bindings call it), on KeraLua.
// luaL_error does not longjmp (that crashes under .NET): it records the message, and the trampoline
// in LuaObject raises it from the Lua side once the binding has returned.
using System;

namespace LuaInterface
{
	[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.Cdecl)]
	public delegate int LuaCSFunction(IntPtr luaState);

	public static class LuaDLL
	{
		[ThreadStatic] internal static string pendingError;

		public static int luaL_error(IntPtr luaState, string message)
		{
			pendingError = message ?? "error";
			return 0;
		}

		public static void lua_pop(IntPtr luaState, int amount)
		{
			KeraLua.Lua.FromIntPtr(luaState).Pop(amount);
		}
	}
}
