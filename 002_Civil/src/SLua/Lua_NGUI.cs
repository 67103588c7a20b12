// SLua's generated bindings for the UI toolkit (NGUI) types that BindDll lists: each registers its
// type (with its parent) or a nested enum's values, so that Lua scripts see them. One for every entry
// of BindDll, generated from the NGUI stand-in in stubs/NGUI.
using System;
using LuaInterface;
using SLua;

/// <summary>
/// Shared by every nested-enum binding below: each Lua_X_Y class passes its enum type and the
/// dotted Lua name, and this builds the table the same way for all of them.
/// </summary>
static class LuaNGUIEnum
{
	/// <summary>
	/// The struct, Enum constraint admits only enum types, so nested classes such as
	/// EventDelegate.Parameter take the getTypeTable and createTypeMetatable route instead.
	/// </summary>
	public static void reg<T>(IntPtr l, string name) where T : struct, Enum
	{
		// getEnumTable leaves the enum's table on top of the Lua stack, and each addMember in the
		// loop writes one name-to-number entry into it.
		LuaObject.getEnumTable(l, name);
		// Every value is converted with Convert.ToInt32, so a member outside the int range throws
		// here; two names with one value yield the same ToString name twice, so only that name
		// reaches Lua.
		foreach (T v in Enum.GetValues<T>())
			LuaObject.addMember(l, Convert.ToInt32(v), v.ToString());
		// Pops the table pushed by getEnumTable so the stack is back where reg found it; without
		// this, each enum would leave one table behind.
		LuaDLL.lua_pop(l, 1);
	}
}

/// <summary>
/// This is the pattern for every plain type binding here: a Lua name string, the C# type, no
/// constructor and, where given, one parent type.
/// </summary>
public class Lua_LanguageSelection : LuaObject
{
	/// <summary>
	/// Nothing beyond the type table and its metatable is set up: no members are added, so Lua gets
	/// the LanguageSelection name but no fields or methods from this binding.
	/// </summary>
	static public void reg(IntPtr l)
	{
		// getTypeTable opens the tables that createTypeMetatable then fills in, so the two calls
		// must stay paired and in this order.
		getTypeTable(l, "LanguageSelection");
		// The second argument is the constructor slot; null means this binding offers Lua no
		// constructor for LanguageSelection.
		createTypeMetatable(l, null, typeof(LanguageSelection));
	}
}

public class Lua_UIWidgetContainer : LuaObject
{
	/// <summary>
	/// Registered without a parent; UIButtonColor names it as its base, so this binding is the root
	/// of the UIButton chain.
	/// </summary>
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIWidgetContainer");
		createTypeMetatable(l, null, typeof(UIWidgetContainer));
	}
}

public class Lua_UIButtonColor : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButtonColor");
		// The trailing typeof(UIWidgetContainer) is the parent argument, linking this metatable to
		// the one registered for UIWidgetContainer.
		createTypeMetatable(l, null, typeof(UIButtonColor), typeof(UIWidgetContainer));
	}
}

public class Lua_UIButtonColor_State : LuaObject
{
	static public void reg(IntPtr l)
	{
		// The dotted name mirrors the C# nesting, so the values sit under UIButtonColor.State.
		LuaNGUIEnum.reg<UIButtonColor.State>(l, "UIButtonColor.State");
	}
}

public class Lua_UIButton : LuaObject
{
	static public void reg(IntPtr l)
	{
		// The Lua name is a literal, not taken from the type, so renaming UIButton in C# needs
		// this string changed too, or Lua keeps the old name.
		getTypeTable(l, "UIButton");
		// Parent UIButtonColor, whose own parent is UIWidgetContainer, makes UIButton the third
		// level of that chain.
		createTypeMetatable(l, null, typeof(UIButton), typeof(UIButtonColor));
	}
}

public class Lua_UIButtonActivate : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButtonActivate");
		createTypeMetatable(l, null, typeof(UIButtonActivate));
	}
}

public class Lua_UIKeyNavigation : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UIKeyNavigation is registered without a parent but serves as the parent of UIButtonKeys
		// below.
		getTypeTable(l, "UIKeyNavigation");
		createTypeMetatable(l, null, typeof(UIKeyNavigation));
	}
}

public class Lua_UIKeyNavigation_Constraint : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Constraint also names a nested enum of UIRoot; the prefix in the Lua string keeps
		// UIKeyNavigation.Constraint and UIRoot.Constraint in separate tables.
		LuaNGUIEnum.reg<UIKeyNavigation.Constraint>(l, "UIKeyNavigation.Constraint");
	}
}

public class Lua_UIButtonKeys : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButtonKeys");
		// Parent UIKeyNavigation, the only base link among the key-navigation bindings.
		createTypeMetatable(l, null, typeof(UIButtonKeys), typeof(UIKeyNavigation));
	}
}

public class Lua_UIButtonMessage : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButtonMessage");
		createTypeMetatable(l, null, typeof(UIButtonMessage));
	}
}

public class Lua_UIButtonMessage_Trigger : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Trigger is nested in UIButtonMessage, UIPlaySound and AnimationOrTween alike; each
		// registers under its own prefixed name.
		LuaNGUIEnum.reg<UIButtonMessage.Trigger>(l, "UIButtonMessage.Trigger");
	}
}

public class Lua_UIButtonOffset : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButtonOffset");
		createTypeMetatable(l, null, typeof(UIButtonOffset));
	}
}

public class Lua_UIButtonRotation : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButtonRotation");
		createTypeMetatable(l, null, typeof(UIButtonRotation));
	}
}

public class Lua_UIButtonScale : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIButtonScale");
		createTypeMetatable(l, null, typeof(UIButtonScale));
	}
}

public class Lua_UICenterOnChild : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UICenterOnChild");
		createTypeMetatable(l, null, typeof(UICenterOnChild));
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

public class Lua_UIDragDropItem_Restriction : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Restriction belongs to UIDragDropItem and is registered apart from the class above; reg
		// on the class alone adds none of the enum's values.
		LuaNGUIEnum.reg<UIDragDropItem.Restriction>(l, "UIDragDropItem.Restriction");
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
		// DragEffect exists in UIDragObject and in UIScrollView; the prefixed names keep their
		// value tables apart.
		LuaNGUIEnum.reg<UIDragObject.DragEffect>(l, "UIDragObject.DragEffect");
	}
}

public class Lua_UIDragResize : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDragResize");
		createTypeMetatable(l, null, typeof(UIDragResize));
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

public class Lua_UIEventTrigger : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIEventTrigger");
		createTypeMetatable(l, null, typeof(UIEventTrigger));
	}
}

public class Lua_UIForwardEvents : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIForwardEvents");
		createTypeMetatable(l, null, typeof(UIForwardEvents));
	}
}

public class Lua_UIGrid : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UIGrid registers no parent, and its two nested enums below each need their own reg call.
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
		// Both UIGrid and UITable have a nested Sorting enum, registered here as UIGrid.Sorting
		// and further down as UITable.Sorting.
		LuaNGUIEnum.reg<UIGrid.Sorting>(l, "UIGrid.Sorting");
	}
}

public class Lua_UIImageButton : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIImageButton");
		createTypeMetatable(l, null, typeof(UIImageButton));
	}
}

public class Lua_UIKeyBinding : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIKeyBinding");
		createTypeMetatable(l, null, typeof(UIKeyBinding));
	}
}

public class Lua_UIKeyBinding_Action : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Action and Modifier of UIKeyBinding are two separate enums, each with its own binding
		// class and reg call.
		LuaNGUIEnum.reg<UIKeyBinding.Action>(l, "UIKeyBinding.Action");
	}
}

public class Lua_UIKeyBinding_Modifier : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIKeyBinding.Modifier>(l, "UIKeyBinding.Modifier");
	}
}

public class Lua_UIPlayAnimation : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIPlayAnimation");
		createTypeMetatable(l, null, typeof(UIPlayAnimation));
	}
}

public class Lua_UIPlaySound : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIPlaySound");
		createTypeMetatable(l, null, typeof(UIPlaySound));
	}
}

public class Lua_UIPlaySound_Trigger : LuaObject
{
	static public void reg(IntPtr l)
	{
		// This has the same short enum name as UIButtonMessage.Trigger but is a different type, so
		// the table under UIPlaySound.Trigger holds UIPlaySound's own values.
		LuaNGUIEnum.reg<UIPlaySound.Trigger>(l, "UIPlaySound.Trigger");
	}
}

public class Lua_UIPlayTween : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIPlayTween");
		createTypeMetatable(l, null, typeof(UIPlayTween));
	}
}

public class Lua_UIPopupList : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIPopupList");
		createTypeMetatable(l, null, typeof(UIPopupList));
	}
}

public class Lua_UIPopupList_Position : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIPopupList.Position>(l, "UIPopupList.Position");
	}
}

public class Lua_UIPopupList_OpenOn : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UIPopupList has two nested enums, Position and OpenOn, each registered by its own class.
		LuaNGUIEnum.reg<UIPopupList.OpenOn>(l, "UIPopupList.OpenOn");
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

public class Lua_UIProgressBar_FillDirection : LuaObject
{
	static public void reg(IntPtr l)
	{
		// FillDirection recurs in UIBasicSprite; this one is UIProgressBar's and goes under that
		// prefix.
		LuaNGUIEnum.reg<UIProgressBar.FillDirection>(l, "UIProgressBar.FillDirection");
	}
}

public class Lua_UISavedOption : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISavedOption");
		createTypeMetatable(l, null, typeof(UISavedOption));
	}
}

public class Lua_UISlider : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISlider");
		// Parent UIProgressBar; UIScrollBar in turn names UISlider, giving the chain UIScrollBar,
		// UISlider, UIProgressBar.
		createTypeMetatable(l, null, typeof(UISlider), typeof(UIProgressBar));
	}
}

public class Lua_UIScrollBar : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIScrollBar");
		// Parent UISlider rather than UIProgressBar directly, so the link follows the one-step
		// base chain these calls set up.
		createTypeMetatable(l, null, typeof(UIScrollBar), typeof(UISlider));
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

public class Lua_UIScrollView_Movement : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UIScrollView carries three nested enums, Movement, DragEffect and ShowCondition, each
		// bound by its own class here.
		LuaNGUIEnum.reg<UIScrollView.Movement>(l, "UIScrollView.Movement");
	}
}

public class Lua_UIScrollView_DragEffect : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIScrollView.DragEffect>(l, "UIScrollView.DragEffect");
	}
}

public class Lua_UIScrollView_ShowCondition : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIScrollView.ShowCondition>(l, "UIScrollView.ShowCondition");
	}
}

public class Lua_UISoundVolume : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISoundVolume");
		createTypeMetatable(l, null, typeof(UISoundVolume));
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

public class Lua_UITable_Direction : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Direction appears again under AnimationOrTween and PropertyBinding; the UITable prefix
		// keeps these values separate.
		LuaNGUIEnum.reg<UITable.Direction>(l, "UITable.Direction");
	}
}

public class Lua_UITable_Sorting : LuaObject
{
	static public void reg(IntPtr l)
	{
		// The Lua name UITable.Sorting keeps these values out of the UIGrid.Sorting table
		// registered earlier.
		LuaNGUIEnum.reg<UITable.Sorting>(l, "UITable.Sorting");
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

public class Lua_UIToggledComponents : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIToggledComponents");
		createTypeMetatable(l, null, typeof(UIToggledComponents));
	}
}

public class Lua_UIToggledObjects : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIToggledObjects");
		createTypeMetatable(l, null, typeof(UIToggledObjects));
	}
}

public class Lua_UIWrapContent : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIWrapContent");
		createTypeMetatable(l, null, typeof(UIWrapContent));
	}
}

public class Lua_ActiveAnimation : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "ActiveAnimation");
		createTypeMetatable(l, null, typeof(ActiveAnimation));
	}
}

public class Lua_AnimationOrTween_Trigger : LuaObject
{
	static public void reg(IntPtr l)
	{
		// The AnimationOrTween prefix groups four enums, Trigger, Direction, EnableCondition and
		// DisableCondition, each registered separately.
		LuaNGUIEnum.reg<AnimationOrTween.Trigger>(l, "AnimationOrTween.Trigger");
	}
}

public class Lua_AnimationOrTween_Direction : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<AnimationOrTween.Direction>(l, "AnimationOrTween.Direction");
	}
}

public class Lua_AnimationOrTween_EnableCondition : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<AnimationOrTween.EnableCondition>(l, "AnimationOrTween.EnableCondition");
	}
}

public class Lua_AnimationOrTween_DisableCondition : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<AnimationOrTween.DisableCondition>(l, "AnimationOrTween.DisableCondition");
	}
}

public class Lua_BMFont : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "BMFont");
		createTypeMetatable(l, null, typeof(BMFont));
	}
}

public class Lua_BMGlyph : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "BMGlyph");
		createTypeMetatable(l, null, typeof(BMGlyph));
	}
}

public class Lua_BMSymbol : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "BMSymbol");
		createTypeMetatable(l, null, typeof(BMSymbol));
	}
}

public class Lua_ByteReader : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "ByteReader");
		createTypeMetatable(l, null, typeof(ByteReader));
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

public class Lua_EventDelegate_Parameter : LuaObject
{
	static public void reg(IntPtr l)
	{
		// EventDelegate.Parameter is a nested type but not an enum, so it takes the class route
		// with a dotted Lua name instead of LuaNGUIEnum.
		getTypeTable(l, "EventDelegate.Parameter");
		createTypeMetatable(l, null, typeof(EventDelegate.Parameter));
	}
}

public class Lua_Localization : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "Localization");
		createTypeMetatable(l, null, typeof(Localization));
	}
}

public class Lua_NGUIDebug : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "NGUIDebug");
		createTypeMetatable(l, null, typeof(NGUIDebug));
	}
}

public class Lua_NGUIMath : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "NGUIMath");
		createTypeMetatable(l, null, typeof(NGUIMath));
	}
}

public class Lua_NGUIText : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "NGUIText");
		createTypeMetatable(l, null, typeof(NGUIText));
	}
}

public class Lua_NGUIText_Alignment : LuaObject
{
	static public void reg(IntPtr l)
	{
		// NGUIText.Alignment and NGUIText.SymbolStyle are enums, while NGUIText.GlyphInfo below is
		// bound as a type, all three under the NGUIText prefix.
		LuaNGUIEnum.reg<NGUIText.Alignment>(l, "NGUIText.Alignment");
	}
}

public class Lua_NGUIText_SymbolStyle : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<NGUIText.SymbolStyle>(l, "NGUIText.SymbolStyle");
	}
}

public class Lua_NGUIText_GlyphInfo : LuaObject
{
	static public void reg(IntPtr l)
	{
		// GlyphInfo is bound like a class, through getTypeTable with the dotted name
		// NGUIText.GlyphInfo, so it gets a metatable but no value entries.
		getTypeTable(l, "NGUIText.GlyphInfo");
		createTypeMetatable(l, null, typeof(NGUIText.GlyphInfo));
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

public class Lua_PropertyBinding : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "PropertyBinding");
		createTypeMetatable(l, null, typeof(PropertyBinding));
	}
}

public class Lua_PropertyBinding_UpdateCondition : LuaObject
{
	static public void reg(IntPtr l)
	{
		// PropertyBinding's UpdateCondition and Direction enums each get their own table under the
		// PropertyBinding prefix.
		LuaNGUIEnum.reg<PropertyBinding.UpdateCondition>(l, "PropertyBinding.UpdateCondition");
	}
}

public class Lua_PropertyBinding_Direction : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<PropertyBinding.Direction>(l, "PropertyBinding.Direction");
	}
}

public class Lua_PropertyReference : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "PropertyReference");
		createTypeMetatable(l, null, typeof(PropertyReference));
	}
}

public class Lua_RealTime : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "RealTime");
		createTypeMetatable(l, null, typeof(RealTime));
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

public class Lua_UIRect : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UIRect has no parent here but is the base named by UIWidget, which in turn is the base
		// of UIBasicSprite and UILabel.
		getTypeTable(l, "UIRect");
		createTypeMetatable(l, null, typeof(UIRect));
	}
}

public class Lua_UIRect_AnchorPoint : LuaObject
{
	static public void reg(IntPtr l)
	{
		// AnchorPoint is a nested class of UIRect bound with a metatable, while
		// UIRect.AnchorUpdate below is an enum bound through LuaNGUIEnum.
		getTypeTable(l, "UIRect.AnchorPoint");
		createTypeMetatable(l, null, typeof(UIRect.AnchorPoint));
	}
}

public class Lua_UIRect_AnchorUpdate : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIRect.AnchorUpdate>(l, "UIRect.AnchorUpdate");
	}
}

public class Lua_UIWidget : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIWidget");
		// Parent UIRect; UIBasicSprite and UILabel both name UIWidget as their parent, so their
		// chains pass through this binding.
		createTypeMetatable(l, null, typeof(UIWidget), typeof(UIRect));
	}
}

public class Lua_UIWidget_Pivot : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIWidget.Pivot>(l, "UIWidget.Pivot");
	}
}

public class Lua_UIWidget_AspectRatioSource : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIWidget.AspectRatioSource>(l, "UIWidget.AspectRatioSource");
	}
}

public class Lua_UIBasicSprite : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIBasicSprite");
		// Parent UIWidget; UI2DSprite, UISprite and UITexture all name UIBasicSprite, giving them
		// the chain UIBasicSprite, UIWidget, UIRect.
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

public class Lua_UIBasicSprite_FillDirection : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIBasicSprite.FillDirection>(l, "UIBasicSprite.FillDirection");
	}
}

public class Lua_UIBasicSprite_AdvancedType : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIBasicSprite.AdvancedType>(l, "UIBasicSprite.AdvancedType");
	}
}

public class Lua_UIBasicSprite_Flip : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Flip is the last of UIBasicSprite's four nested enums, after Type, FillDirection and
		// AdvancedType.
		LuaNGUIEnum.reg<UIBasicSprite.Flip>(l, "UIBasicSprite.Flip");
	}
}

public class Lua_UIDrawCall : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIDrawCall");
		createTypeMetatable(l, null, typeof(UIDrawCall));
	}
}

public class Lua_UIDrawCall_Clipping : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Clipping is the only nested enum of UIDrawCall bound here.
		LuaNGUIEnum.reg<UIDrawCall.Clipping>(l, "UIDrawCall.Clipping");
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

public class Lua_UIGeometry : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIGeometry");
		createTypeMetatable(l, null, typeof(UIGeometry));
	}
}

public class Lua_UISnapshotPoint : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISnapshotPoint");
		createTypeMetatable(l, null, typeof(UISnapshotPoint));
	}
}

public class Lua_AnimatedAlpha : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "AnimatedAlpha");
		createTypeMetatable(l, null, typeof(AnimatedAlpha));
	}
}

public class Lua_AnimatedColor : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "AnimatedColor");
		createTypeMetatable(l, null, typeof(AnimatedColor));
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
		// UITweener takes no parent itself but is the parent passed by every Tween binding that
		// follows.
		createTypeMetatable(l, null, typeof(UITweener));
	}
}

public class Lua_UITweener_Method : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Method and Style are UITweener's nested enums; Style also exists in UIStretch and
		// UITextList under their own prefixes.
		LuaNGUIEnum.reg<UITweener.Method>(l, "UITweener.Method");
	}
}

public class Lua_UITweener_Style : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UITweener.Style>(l, "UITweener.Style");
	}
}

public class Lua_TweenAlpha : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenAlpha");
		// Parent UITweener, the same parent that the following bindings from TweenColor to
		// TweenWidth pass.
		createTypeMetatable(l, null, typeof(TweenAlpha), typeof(UITweener));
	}
}

public class Lua_TweenColor : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenColor");
		createTypeMetatable(l, null, typeof(TweenColor), typeof(UITweener));
	}
}

public class Lua_TweenFOV : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenFOV");
		// TweenFOV follows the same pattern: its own Lua name, a null constructor and UITweener as
		// parent.
		createTypeMetatable(l, null, typeof(TweenFOV), typeof(UITweener));
	}
}

public class Lua_TweenHeight : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenHeight");
		createTypeMetatable(l, null, typeof(TweenHeight), typeof(UITweener));
	}
}

public class Lua_TweenOrthoSize : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenOrthoSize");
		createTypeMetatable(l, null, typeof(TweenOrthoSize), typeof(UITweener));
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

public class Lua_TweenTransform : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenTransform");
		// TweenTransform, like the other tweens here, links only to UITweener and to no other
		// tween.
		createTypeMetatable(l, null, typeof(TweenTransform), typeof(UITweener));
	}
}

public class Lua_TweenVolume : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenVolume");
		createTypeMetatable(l, null, typeof(TweenVolume), typeof(UITweener));
	}
}

public class Lua_TweenWidth : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "TweenWidth");
		createTypeMetatable(l, null, typeof(TweenWidth), typeof(UITweener));
	}
}

public class Lua_UI2DSprite : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UI2DSprite");
		// Parent UIBasicSprite, the same base as UISprite and UITexture, while UI2DSpriteAnimation
		// below has none.
		createTypeMetatable(l, null, typeof(UI2DSprite), typeof(UIBasicSprite));
	}
}

public class Lua_UI2DSpriteAnimation : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UI2DSpriteAnimation");
		createTypeMetatable(l, null, typeof(UI2DSpriteAnimation));
	}
}

public class Lua_UIAnchor : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIAnchor");
		createTypeMetatable(l, null, typeof(UIAnchor));
	}
}

public class Lua_UIAnchor_Side : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIAnchor.Side>(l, "UIAnchor.Side");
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

public class Lua_UICamera_ControlScheme : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UICamera has three nested enums, ControlScheme, ClickNotification and EventType, and one
		// nested class, MouseOrTouch, bound with a metatable between them.
		LuaNGUIEnum.reg<UICamera.ControlScheme>(l, "UICamera.ControlScheme");
	}
}

public class Lua_UICamera_ClickNotification : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UICamera.ClickNotification>(l, "UICamera.ClickNotification");
	}
}

public class Lua_UICamera_MouseOrTouch : LuaObject
{
	static public void reg(IntPtr l)
	{
		// MouseOrTouch is bound as a type, not an enum, under the dotted name
		// UICamera.MouseOrTouch.
		getTypeTable(l, "UICamera.MouseOrTouch");
		createTypeMetatable(l, null, typeof(UICamera.MouseOrTouch));
	}
}

public class Lua_UICamera_EventType : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UICamera.EventType>(l, "UICamera.EventType");
	}
}

public class Lua_UIFont : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIFont");
		createTypeMetatable(l, null, typeof(UIFont));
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

public class Lua_UIInput_InputType : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UIInput's four nested enums, InputType, Validation, KeyboardType and OnReturnKey, are
		// each registered by their own class.
		LuaNGUIEnum.reg<UIInput.InputType>(l, "UIInput.InputType");
	}
}

public class Lua_UIInput_Validation : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIInput.Validation>(l, "UIInput.Validation");
	}
}

public class Lua_UIInput_KeyboardType : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIInput.KeyboardType>(l, "UIInput.KeyboardType");
	}
}

public class Lua_UIInput_OnReturnKey : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIInput.OnReturnKey>(l, "UIInput.OnReturnKey");
	}
}

public class Lua_UILabel : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UILabel");
		// Parent UIWidget, not UIBasicSprite, so UILabel sits beside the sprite types rather than
		// under them.
		createTypeMetatable(l, null, typeof(UILabel), typeof(UIWidget));
	}
}

public class Lua_UILabel_Effect : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UILabel.Effect>(l, "UILabel.Effect");
	}
}

public class Lua_UILabel_Overflow : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Overflow, like Effect and Crispness, is a nested enum of UILabel with its own table
		// under the UILabel prefix.
		LuaNGUIEnum.reg<UILabel.Overflow>(l, "UILabel.Overflow");
	}
}

public class Lua_UILabel_Crispness : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UILabel.Crispness>(l, "UILabel.Crispness");
	}
}

public class Lua_UILocalize : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UILocalize");
		createTypeMetatable(l, null, typeof(UILocalize));
	}
}

public class Lua_UIOrthoCamera : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIOrthoCamera");
		createTypeMetatable(l, null, typeof(UIOrthoCamera));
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

public class Lua_UIPanel_RenderQueue : LuaObject
{
	static public void reg(IntPtr l)
	{
		// RenderQueue is the only nested enum of UIPanel bound here.
		LuaNGUIEnum.reg<UIPanel.RenderQueue>(l, "UIPanel.RenderQueue");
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

public class Lua_UIRoot_Scaling : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Scaling and Constraint of UIRoot are separate enums; Constraint shares its short name
		// with UIKeyNavigation.Constraint but not its table.
		LuaNGUIEnum.reg<UIRoot.Scaling>(l, "UIRoot.Scaling");
	}
}

public class Lua_UIRoot_Constraint : LuaObject
{
	static public void reg(IntPtr l)
	{
		LuaNGUIEnum.reg<UIRoot.Constraint>(l, "UIRoot.Constraint");
	}
}

public class Lua_UISprite : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISprite");
		// Parent UIBasicSprite, the same as UITexture and UI2DSprite.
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

public class Lua_UISpriteData : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UISpriteData");
		createTypeMetatable(l, null, typeof(UISpriteData));
	}
}

public class Lua_UIStretch : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UIStretch");
		createTypeMetatable(l, null, typeof(UIStretch));
	}
}

public class Lua_UIStretch_Style : LuaObject
{
	static public void reg(IntPtr l)
	{
		// Style recurs in UITweener and UITextList; this table holds UIStretch's values under
		// UIStretch.Style.
		LuaNGUIEnum.reg<UIStretch.Style>(l, "UIStretch.Style");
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

public class Lua_UITextList_Style : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UITextList.Style is the third Style enum here, kept apart from the others by its prefix.
		LuaNGUIEnum.reg<UITextList.Style>(l, "UITextList.Style");
	}
}

public class Lua_UITexture : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UITexture");
		// Parent UIBasicSprite, the third of the sprite-type bindings that share that base.
		createTypeMetatable(l, null, typeof(UITexture), typeof(UIBasicSprite));
	}
}

public class Lua_UITooltip : LuaObject
{
	static public void reg(IntPtr l)
	{
		getTypeTable(l, "UITooltip");
		createTypeMetatable(l, null, typeof(UITooltip));
	}
}

public class Lua_UIViewport : LuaObject
{
	static public void reg(IntPtr l)
	{
		// UIViewport, like most bindings here, passes no parent, so its metatable has no base
		// link.
		getTypeTable(l, "UIViewport");
		createTypeMetatable(l, null, typeof(UIViewport));
	}
}
