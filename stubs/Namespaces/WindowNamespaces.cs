// Namespaces that the window files (WindowControl, WindowEffectManager, NoticePanel) only import and take
// nothing from: empty declarations compiled into the game so that those `using` lines resolve.
namespace UIWidgets { }
namespace ArabicSupport { }
