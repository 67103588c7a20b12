// Namespaces that the login, heartbeat and SDK files only import (`using`) and take nothing from: empty
// declarations compiled into the game so that those `using` lines resolve.
namespace Telnefen.Core.Base { }
namespace Telnefen.Code.Logic.Network { }
namespace ND.Hotfix { }
namespace Cold.Data { }
namespace Cold.Core.Timer { }
