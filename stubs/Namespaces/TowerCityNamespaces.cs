// Namespaces that the tower and city files name only in `using` lines, and the city's data VOs
// (namespace GameData), which most of their users name without a `using`.
global using GameData;
namespace GameData { }
namespace Obnotro.GameConfig { }
namespace Jallavan { }
namespace Civil { }
namespace Role.Data { }
namespace Item.Data { }
namespace Priveza { }
namespace Module.ResAsset { }
namespace Module.Pool { }
namespace Game.UI.UICommon { }
namespace Game.UI.Prefab { }
namespace Game.Manager { }
namespace Game.Event { }
namespace Game.Data { }
namespace Config.ConfigCsvMgr { }
namespace Config.City { }
namespace Civil.UI.Item { }
namespace Civil.Data.Player { }
namespace Civil.Data.Mission { }
namespace Civil.Component { }
namespace CityWar { }
namespace City { }
namespace Assets.Script.Common { }
