// SLua's generated bindings for the UI toolkit (NGUI) types that BindDll lists: each registers its
// type (with its parent) or a nested enum's values, so that Lua scripts see them. Only the bindings
// whose NGUI type the stand-in in stubs/NGUI has are here; BindDll.cs waits for the rest.
using System;
using LuaInterface;
using SLua;

static class LuaNGUIEnum
{
	public static void reg<T>(IntPtr l, string name) where T : struct, Enum
	{
		LuaObject.getEnumTable(l, name);
		foreach (T v in Enum.GetValues<T>())
			LuaObject.addMember(l, Convert.ToInt32(v), v.ToString());
		LuaDLL.lua_pop(l, 1);
	}
}

public class Lua_UIButtonColor : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButtonColor");
		createTypeMetatable(l, null, typeof(UIButtonColor));
	}
}

public class Lua_UIButtonColor_State : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIButtonColor.State>(l, "UIButtonColor.State");
	}
}

public class Lua_UIButton : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButton");
		createTypeMetatable(l, null, typeof(UIButton), typeof(UIButtonColor));
	}
}

public class Lua_UIDragCamera : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDragCamera");
		createTypeMetatable(l, null, typeof(UIDragCamera));
	}
}

public class Lua_UIDragDropContainer : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDragDropContainer");
		createTypeMetatable(l, null, typeof(UIDragDropContainer));
	}
}

public class Lua_UIDragDropItem : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDragDropItem");
		createTypeMetatable(l, null, typeof(UIDragDropItem));
	}
}

public class Lua_UIDragDropRoot : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDragDropRoot");
		createTypeMetatable(l, null, typeof(UIDragDropRoot));
	}
}

public class Lua_UIDragObject : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDragObject");
		createTypeMetatable(l, null, typeof(UIDragObject));
	}
}

public class Lua_UIDragObject_DragEffect : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIDragObject.DragEffect>(l, "UIDragObject.DragEffect");
	}
}

public class Lua_UIDragScrollView : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDragScrollView");
		createTypeMetatable(l, null, typeof(UIDragScrollView));
	}
}

public class Lua_UIDraggableCamera : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDraggableCamera");
		createTypeMetatable(l, null, typeof(UIDraggableCamera));
	}
}

public class Lua_UIGrid : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIGrid");
		createTypeMetatable(l, null, typeof(UIGrid));
	}
}

public class Lua_UIGrid_Arrangement : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIGrid.Arrangement>(l, "UIGrid.Arrangement");
	}
}

public class Lua_UIGrid_Sorting : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIGrid.Sorting>(l, "UIGrid.Sorting");
	}
}

public class Lua_UIProgressBar : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIProgressBar");
		createTypeMetatable(l, null, typeof(UIProgressBar));
	}
}

public class Lua_UISlider : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISlider");
		createTypeMetatable(l, null, typeof(UISlider), typeof(UIProgressBar));
	}
}

public class Lua_UIScrollView : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIScrollView");
		createTypeMetatable(l, null, typeof(UIScrollView));
	}
}

public class Lua_UITable : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UITable");
		createTypeMetatable(l, null, typeof(UITable));
	}
}

public class Lua_UIToggle : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIToggle");
		createTypeMetatable(l, null, typeof(UIToggle));
	}
}

public class Lua_EventDelegate : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "EventDelegate");
		createTypeMetatable(l, null, typeof(EventDelegate));
	}
}

public class Lua_NGUITools : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "NGUITools");
		createTypeMetatable(l, null, typeof(NGUITools));
	}
}

public class Lua_SpringPanel : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "SpringPanel");
		createTypeMetatable(l, null, typeof(SpringPanel));
	}
}

public class Lua_UIWidget : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIWidget");
		createTypeMetatable(l, null, typeof(UIWidget));
	}
}

public class Lua_UIWidget_Pivot : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIWidget.Pivot>(l, "UIWidget.Pivot");
	}
}

public class Lua_UIBasicSprite : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIBasicSprite");
		createTypeMetatable(l, null, typeof(UIBasicSprite), typeof(UIWidget));
	}
}

public class Lua_UIBasicSprite_Type : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIBasicSprite.Type>(l, "UIBasicSprite.Type");
	}
}

public class Lua_UIBasicSprite_Flip : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIBasicSprite.Flip>(l, "UIBasicSprite.Flip");
	}
}

public class Lua_UIEventListener : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIEventListener");
		createTypeMetatable(l, null, typeof(UIEventListener));
	}
}

public class Lua_SpringPosition : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "SpringPosition");
		createTypeMetatable(l, null, typeof(SpringPosition));
	}
}

public class Lua_UITweener : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UITweener");
		createTypeMetatable(l, null, typeof(UITweener));
	}
}

public class Lua_UITweener_Method : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UITweener.Method>(l, "UITweener.Method");
	}
}

public class Lua_TweenAlpha : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenAlpha");
		createTypeMetatable(l, null, typeof(TweenAlpha), typeof(UITweener));
	}
}

public class Lua_TweenPosition : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenPosition");
		createTypeMetatable(l, null, typeof(TweenPosition), typeof(UITweener));
	}
}

public class Lua_TweenRotation : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenRotation");
		createTypeMetatable(l, null, typeof(TweenRotation), typeof(UITweener));
	}
}

public class Lua_TweenScale : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenScale");
		createTypeMetatable(l, null, typeof(TweenScale), typeof(UITweener));
	}
}

public class Lua_UIAtlas : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIAtlas");
		createTypeMetatable(l, null, typeof(UIAtlas));
	}
}

public class Lua_UICamera : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UICamera");
		createTypeMetatable(l, null, typeof(UICamera));
	}
}

public class Lua_UICamera_MouseOrTouch : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UICamera.MouseOrTouch");
		createTypeMetatable(l, null, typeof(UICamera.MouseOrTouch));
	}
}

public class Lua_UIInput : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIInput");
		createTypeMetatable(l, null, typeof(UIInput));
	}
}

public class Lua_UILabel : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UILabel");
		createTypeMetatable(l, null, typeof(UILabel), typeof(UIWidget));
	}
}

public class Lua_UILabel_Overflow : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UILabel.Overflow>(l, "UILabel.Overflow");
	}
}

public class Lua_UIPanel : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIPanel");
		createTypeMetatable(l, null, typeof(UIPanel));
	}
}

public class Lua_UIRoot : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIRoot");
		createTypeMetatable(l, null, typeof(UIRoot));
	}
}

public class Lua_UISprite : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISprite");
		createTypeMetatable(l, null, typeof(UISprite), typeof(UIBasicSprite));
	}
}

public class Lua_UISpriteAnimation : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISpriteAnimation");
		createTypeMetatable(l, null, typeof(UISpriteAnimation));
	}
}

public class Lua_UITextList : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UITextList");
		createTypeMetatable(l, null, typeof(UITextList));
	}
}

public class Lua_UITexture : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UITexture");
		createTypeMetatable(l, null, typeof(UITexture), typeof(UIBasicSprite));
	}
}
