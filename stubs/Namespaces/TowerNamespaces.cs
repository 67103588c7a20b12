// Empty namespaces that the tower and city screens name only in `using` lines.
namespace Obnotro.GameConfig { }
namespace Jallavan { }
namespace Civil { }
