// Empty namespaces that the guild screens name only in `using` lines.
namespace Macros { }
namespace Common.Utils { }
namespace Aldara.Net { }
namespace Client { }
namespace Module.Log { }
