// Namespaces that the game's files only import (`using`) and take nothing from: empty declarations,
// compiled into the game so that those `using` lines resolve. Outside ones: XLua, Photon.
namespace GameNet { }
namespace Net.Protocol { }
namespace Net.ModelInfo { }
namespace XmdsNet.Action { }
namespace Engine.Network { }
namespace Proto { }
namespace Protocol { }
namespace Message { }
namespace UnityConfig { }
namespace Config { }
namespace seldania.table { }
namespace XLua { }
namespace ExitGames.Client.Photon { }
namespace Data.Datas { }
