// Namespaces that the mission, guide, guide book and online reward files name only in `using` lines.
namespace Civil.GameData { }
namespace Config.ConfigInterface { }
namespace Activity { }
namespace Assets.Scripts.Civilization.Logic.Manager { }
namespace Assets.Scripts.Common.Utils { }
