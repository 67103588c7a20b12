// Replacement of SLua's marker attributes (the Lua binding runtime), in the global namespace as the
// message files use them without `using SLua`.
using System;

[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Enum | AttributeTargets.Interface | AttributeTargets.Delegate)]
public class CustomLuaClassAttribute : Attribute
{
}

[AttributeUsage(AttributeTargets.All)]
public class DoNotToLuaAttribute : Attribute
{
}

namespace LuaInterface
{
	/// <summary>Marks a static method that native Lua calls back into.</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type type)
		{
		}
	}
}

