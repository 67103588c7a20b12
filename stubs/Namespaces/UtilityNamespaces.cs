// Namespaces that the utility files (CommonUtil) only import and take nothing from: empty
// declarations compiled into the game so that those `using` lines resolve.
namespace NUIAnimator { }
namespace DataCenter { }
