// Stand-in: empty namespaces that only the battle files' using lines name.
namespace Zalbetia.UI { }
namespace Com.Game.Module { }
namespace Civil.Utils.MusicPlay { }
namespace Civil.Modules.Battle.Rd { }
namespace Civil.Modules.Battle.AI.Behavior { }
namespace Evrerix.AI.Battle { }
namespace Civil.Msg { }
namespace Civil.Data.Model { }
namespace Civil.Data.General { }
namespace Civil.Battle { }
namespace DataModel { }
namespace GuidanceConfig { }
namespace ProtoBuf { }
namespace ArpgGame.Guide { class GuidanceManager { } }
namespace Civil.Utils.UIUtil { static class UIUtils { } }
