// Part of the small replacement of the NGUI toolkit: the toolkit types that only the Lua bind list
// (SLua.BindDll) names. They are registered types only, with no members and no behaviour; each base
// class follows BindDll's order (a base comes before the types built on it).
using UnityEngine;

namespace AnimationOrTween
{
	/// <summary>
	/// These enums have no members in this stub, unlike NGUI, where Trigger, Direction,
	/// EnableCondition and DisableCondition name their cases (Trigger.OnClick, Direction.Forward
	/// and so on); here a value can only come from a cast.
	/// </summary>
	public enum Trigger { }
	public enum Direction { }
	public enum EnableCondition { }
	public enum DisableCondition { }
}

public class LanguageSelection : MonoBehaviour { }
public class UIWidgetContainer : MonoBehaviour { }
public class UIButtonActivate : MonoBehaviour { }
public class UIKeyNavigation : MonoBehaviour { public enum Constraint { } }
public class UIButtonKeys : UIKeyNavigation { }
public class UIButtonMessage : MonoBehaviour { public enum Trigger { } }
public class UIButtonOffset : MonoBehaviour { }
public class UIButtonRotation : MonoBehaviour { }
public class UIButtonScale : MonoBehaviour { }
public class UICenterOnChild : MonoBehaviour { }
public class UIDragResize : MonoBehaviour { }
public class UIEventTrigger : MonoBehaviour { }
public class UIForwardEvents : MonoBehaviour { }
public class UIImageButton : MonoBehaviour { }
public class UIKeyBinding : MonoBehaviour { public enum Action { } public enum Modifier { } }
public class UIPlayAnimation : MonoBehaviour { }
public class UIPlaySound : MonoBehaviour { public enum Trigger { } }
public class UIPlayTween : MonoBehaviour { }
public class UIPopupList : MonoBehaviour { public enum Position { } public enum OpenOn { } }
public class UISavedOption : MonoBehaviour { }
public class UIScrollBar : UISlider { }
public class UISoundVolume : MonoBehaviour { }
public class UIToggledComponents : MonoBehaviour { }
public class UIToggledObjects : MonoBehaviour { }
public class UIWrapContent : MonoBehaviour { }
public class ActiveAnimation : MonoBehaviour { }
public class BMFont { }
public class BMGlyph { }
public class BMSymbol { }
public class ByteReader { }
public class Localization { }
public class NGUIDebug : MonoBehaviour { }
public class NGUIMath { }
public static class NGUIText { public enum Alignment { } public enum SymbolStyle { } public class GlyphInfo { } }
public class PropertyBinding : MonoBehaviour { public enum UpdateCondition { } public enum Direction { } }
public class PropertyReference { }
public class RealTime : MonoBehaviour { }
public class UIRect : MonoBehaviour { public class AnchorPoint { } public enum AnchorUpdate { } }
public class UIDrawCall : MonoBehaviour { public enum Clipping { } }
public class UIGeometry { }
public class UISnapshotPoint : MonoBehaviour { }
public class AnimatedAlpha : MonoBehaviour { }
public class AnimatedColor : MonoBehaviour { }
/// <summary>
/// OnUpdate does nothing in this stub, unlike NGUI's TweenColor, which blends its from and to
/// colours by factor and applies the result; the same holds for the tweeners below, so playing one
/// of them changes nothing.
/// </summary>
public class TweenColor : UITweener { protected override void OnUpdate(float factor) { } }
public class TweenFOV : UITweener { protected override void OnUpdate(float factor) { } }
public class TweenHeight : UITweener { protected override void OnUpdate(float factor) { } }
public class TweenOrthoSize : UITweener { protected override void OnUpdate(float factor) { } }
public class TweenTransform : UITweener { protected override void OnUpdate(float factor) { } }
public class TweenVolume : UITweener { protected override void OnUpdate(float factor) { } }
public class TweenWidth : UITweener { protected override void OnUpdate(float factor) { } }
public class UI2DSprite : UIBasicSprite { }
public class UI2DSpriteAnimation : MonoBehaviour { }
public class UIAnchor : MonoBehaviour { public enum Side { } }
public class UIFont : MonoBehaviour { }
public class UILocalize : MonoBehaviour { }
public class UIOrthoCamera : MonoBehaviour { }
public class UISpriteData { }
public class UIStretch : MonoBehaviour { public enum Style { } }
public class UITooltip : MonoBehaviour { }
public class UIViewport : MonoBehaviour { }

// Nested types of the stand-in's own classes.
public partial class EventDelegate { public class Parameter { } }
public partial class UICamera { public enum ControlScheme { } public enum ClickNotification { } public enum EventType { } }
public partial class UIProgressBar { public enum FillDirection { } }
public partial class UIInput { public enum InputType { } public enum Validation { } public enum KeyboardType { } public enum OnReturnKey { } }
public partial class UIScrollView { public enum Movement { } public enum DragEffect { } public enum ShowCondition { } }
public partial class UITable { public enum Direction { } public enum Sorting { } }
public partial class UIDragDropItem { public enum Restriction { } }
public partial class UIWidget { public enum AspectRatioSource { } }
public partial class UIBasicSprite { public enum FillDirection { } public enum AdvancedType { } }
public partial class UITweener { public enum Style { } }
public partial class UILabel { public enum Effect { } public enum Crispness { } }
public partial class UIPanel { public enum RenderQueue { } }
public partial class UIRoot { public enum Scaling { } public enum Constraint { } }
public partial class UITextList { public enum Style { } }
